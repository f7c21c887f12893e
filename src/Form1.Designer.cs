using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_choose_folder;
        private System.Windows.Forms.TextBox textBox_Folder;
        private System.Windows.Forms.Button button_Go;
        private System.Windows.Forms.CheckBox checkBox_KeepARW;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.CheckBox checkBox_JPGAlone;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_JPGAlone = new System.Windows.Forms.CheckBox();
            this.checkBox_KeepARW = new System.Windows.Forms.CheckBox();
            this.button_choose_folder = new System.Windows.Forms.Button();
            this.button_Go = new System.Windows.Forms.Button();
            this.textBox_Folder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_JPGAlone);
            this.groupBox1.Controls.Add(this.checkBox_KeepARW);
            this.groupBox1.Controls.Add(this.button_choose_folder);
            this.groupBox1.Controls.Add(this.button_Go);
            this.groupBox1.Controls.Add(this.textBox_Folder);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(387, 112);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Choisir le répertoire : ";
            // 
            // checkBox_JPGAlone
            // 
            this.checkBox_JPGAlone.AutoSize = true;
            this.checkBox_JPGAlone.Location = new System.Drawing.Point(86, 86);
            this.checkBox_JPGAlone.Name = "checkBox_JPGAlone";
            this.checkBox_JPGAlone.Size = new System.Drawing.Size(138, 17);
            this.checkBox_JPGAlone.TabIndex = 3;
            this.checkBox_JPGAlone.Text = "Prévenir si JPG orphelin";
            this.checkBox_JPGAlone.UseVisualStyleBackColor = true;
            // 
            // checkBox_KeepARW
            // 
            this.checkBox_KeepARW.AutoSize = true;
            this.checkBox_KeepARW.Location = new System.Drawing.Point(86, 62);
            this.checkBox_KeepARW.Name = "checkBox_KeepARW";
            this.checkBox_KeepARW.Size = new System.Drawing.Size(203, 17);
            this.checkBox_KeepARW.TabIndex = 2;
            this.checkBox_KeepARW.Text = "Conserver les fichiers .ARW orphelins";
            this.checkBox_KeepARW.UseVisualStyleBackColor = true;
            // 
            // button_choose_folder
            // 
            this.button_choose_folder.Location = new System.Drawing.Point(290, 22);
            this.button_choose_folder.Name = "button_choose_folder";
            this.button_choose_folder.Size = new System.Drawing.Size(81, 21);
            this.button_choose_folder.TabIndex = 1;
            this.button_choose_folder.Text = "Parcourir";
            this.button_choose_folder.UseVisualStyleBackColor = true;
            this.button_choose_folder.Click += new System.EventHandler(this.button_choose_folder_Click);
            // 
            // button_Go
            // 
            this.button_Go.Location = new System.Drawing.Point(290, 73);
            this.button_Go.Name = "button_Go";
            this.button_Go.Size = new System.Drawing.Size(81, 21);
            this.button_Go.TabIndex = 1;
            this.button_Go.Text = "Trier !";
            this.button_Go.UseVisualStyleBackColor = true;
            this.button_Go.Click += new System.EventHandler(this.button_Go_Click);
            // 
            // textBox_Folder
            // 
            this.textBox_Folder.Location = new System.Drawing.Point(8, 23);
            this.textBox_Folder.Name = "textBox_Folder";
            this.textBox_Folder.Size = new System.Drawing.Size(277, 20);
            this.textBox_Folder.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 130);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Clean_ARW - V 1.0.0.2";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

 
    }
}
