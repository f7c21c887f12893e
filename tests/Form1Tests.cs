/*
 * Tests drive Form1 through its real buttons. Dossier builds a throwaway folder of files, and
 * Trier fills the folder box and both checkboxes. Cliquer then presses a button while a 50 ms
 * timer answers each dialog that appears. Dialog text is read from the private field msgbox_text,
 * and answers come from a queue that falls back to OK once it is empty. Each test then checks the
 * returned messages and the resulting file layout on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
/// <summary>
/// Tests de Form1 : chaque test crée son dossier, clique sur les boutons et répond aux boîtes de dialogue
/// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// Flags for reading private instance fields of the form and of its dialogs by reflection.
        /// </summary>
        const BindingFlags Prive = BindingFlags.Instance | BindingFlags.NonPublic;

        // crée un dossier temporaire ; chaque fichier contient son nom, sauf ceux donnés en "nom=contenu"
        static string Dossier(params string[] fichiers)
        {
            // A dashless GUID makes each folder unique, so tests never share files.
            string dossier = Path.Combine(Path.GetTempPath(), "Clean_ARW_" + Guid.NewGuid().ToString("N"));
            foreach (string f in fichiers)
            {
                // Splitting on '=' gives the name and optional content: "DSC001.ARW=nouveau"
                // writes "nouveau", while "DSC001.JPG" writes "DSC001.JPG". A name like
                // "RAW/DSC001.ARW" gets its subfolder created on the next line.
                string[] nom = f.Split('=');
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dossier, nom[0])));
                File.WriteAllText(Path.Combine(dossier, nom[0]), nom.Length > 1 ? nom[1] : nom[0]);
            }
            return dossier;
        }

        // clique sur le bouton pendant qu'un timer passe chaque boîte de dialogue ouverte à repondre
        static void Cliquer(Form1 form, string bouton, Action<Form> repondre)
        {
            // Records dialogs already answered, so repondre runs once per dialog even if it stays
            // visible across several ticks.
            var vues = new HashSet<Form>();
            // The click blocks while a modal dialog is open, but the modal loop still pumps
            // messages, so this Windows Forms timer keeps ticking and can answer it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy first, because answering closes forms and changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible && vues.Add(f)).ToList())
                    repondre(f);
            };
            timer.Start();
            ((Button)form.Controls.Find(bouton, true)[0]).PerformClick();
            // Once PerformClick returns, every dialog raised by the click has been answered.
            timer.Stop();
        }

        // lance "Trier !" sur le dossier, répond aux questions dans l'ordre (OK ensuite) et rend les messages affichés
        static List<string> Trier(string dossier, bool keepARW, bool jpgAlone, params DialogResult[] reponses)
        {
            var messages = new List<string>();
            // Answers are used in the order the dialogs appear; any extra dialog receives OK.
            var suite = new Queue<DialogResult>(reponses);
            using (var form = new Form1())
            {
                form.Show();
                form.Controls.Find("textBox_Folder", true)[0].Text = dossier;
                ((CheckBox)form.Controls.Find("checkBox_KeepARW", true)[0]).Checked = keepARW;
                ((CheckBox)form.Controls.Find("checkBox_JPGAlone", true)[0]).Checked = jpgAlone;
                Cliquer(form, "button_Go", f =>
                {
                    // Every dialog raised during sorting must declare a private msgbox_text field,
                    // since GetField looks it up on the dialog's actual type.
                    messages.Add((string)f.GetType().GetField("msgbox_text", Prive).GetValue(f));
                    // Setting DialogResult on a modal form closes it and hands that value back to
                    // the code that opened it.
                    f.DialogResult = suite.Count > 0 ? suite.Dequeue() : DialogResult.OK;
                });
            }
            return messages;
        }

        [Fact]
        public void Parcourir_MetLeDossierChoisiDansLaBoite()
        {
            string dossier = Dossier("DSC001.JPG");
            using (var form = new Form1())
            {
                form.Show();
                ((FolderBrowserDialog)typeof(Form1).GetField("folderBrowserDialog", Prive).GetValue(form)).SelectedPath = dossier;
                Cliquer(form, "button_choose_folder", f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
                Assert.Equal(dossier, form.Controls.Find("textBox_Folder", true)[0].Text);
            }
        }

        [Fact]
        public void Trier_DeplaceLesARWAvecJPGDansRAW()
        {
            // Both case pairs (ARW/JPG and arw/jpg) match, so with no orphans the only message is
            // the final one.
            string d = Dossier("DSC001.ARW", "DSC001.JPG", "DSC002.arw", "DSC002.jpg");
            Assert.Equal(new[] { "Terminé !" }, Trier(d, false, true));
            Assert.True(File.Exists(Path.Combine(d, "RAW", "DSC001.ARW")));
            Assert.True(File.Exists(Path.Combine(d, "RAW", "DSC002.arw")));
            Assert.Equal(new[] { "DSC001.JPG", "DSC002.jpg" }, Directory.GetFiles(d).Select(Path.GetFileName).OrderBy(n => n));

            // boîte vide : un message au lieu d'une exception
            Assert.Equal(new[] { "Attention : le dossier '' n'existe pas." }, Trier("", false, true));
        }

        [Fact]
        public void Trier_ARWOrphelin_ConserveOuSupprime()
        {
            // An orphan ARW goes to the leftover subfolder when keepARW is true; with false it is
            // deleted and the folder ends up empty.
            string garde = Dossier("DSC003.ARW");
            Trier(garde, true, false);
            Assert.True(File.Exists(Path.Combine(garde, "RAW en trop pour suppression", "DSC003.ARW")));
            Assert.Empty(Directory.GetFiles(garde));

            string supprime = Dossier("DSC003.ARW");
            Trier(supprime, false, false);
            Assert.Empty(Directory.GetFileSystemEntries(supprime));
        }

        [Fact]
        public void Trier_JPGOrphelin_SignaleSiCoche()
        {
            // DSC004.jpg has no ARW, so with jpgAlone checked a warning comes before the final
            // message; unchecked, no warning appears.
            string d = Dossier("DSC001.ARW", "DSC001.JPG", "DSC004.jpg");
            Assert.Equal(new[] { "Attention : il n'existe pas de fichier .ARW correspondant à DSC004.jpg", "Terminé !" }, Trier(d, false, true));

            Assert.Equal(new[] { "Terminé !" }, Trier(Dossier("DSC004.jpg"), false, false));
        }

        // un fichier du même nom est déjà dans le sous-dossier : Oui le remplace, Non puis Oui supprime le .ARW,
        // Non puis Non le laisse en place (sans le traiter en orphelin)
        [Theory]
        [InlineData("RAW", true)]
        [InlineData("RAW en trop pour suppression", false)]
        public void Trier_NomDejaPresent_DemandeAvant(string sousDossier, bool jumeau)
        {
            // Each case gives the answers, the messages expected after the first, whether
            // DSC001.ARW stays at the root and the content left in the subfolder. For example, No
            // then No leaves "ancien" in the subfolder and keeps the root file.
            var cas = new[]
            {
                new { Reponses = new[] { DialogResult.Yes }, Suite = new[] { "Terminé !" }, Reste = false, Contenu = "nouveau" },
                new { Reponses = new[] { DialogResult.No, DialogResult.Yes }, Suite = new[] { "Voulez-vous le supprimer ?", "Terminé !" }, Reste = false, Contenu = "ancien" },
                new { Reponses = new[] { DialogResult.No, DialogResult.No }, Suite = new[] { "Voulez-vous le supprimer ?", "Terminé !" }, Reste = true, Contenu = "ancien" },
            };
            foreach (var c in cas)
            {
                // With jumeau true, a matching JPG sends the ARW to RAW. Otherwise a .txt leaves
                // it orphaned, and keepARW is set so it targets the leftover subfolder.
                string d = Dossier("DSC001.ARW=nouveau", jumeau ? "DSC001.JPG" : "DSC001.txt", sousDossier + "/DSC001.ARW=ancien");
                var messages = Trier(d, !jumeau, false, c.Reponses);

                // Only a prefix is compared, and the subfolder name is checked on its own because
                // the message goes on to include it.
                Assert.StartsWith("Il existe déjà un fichier DSC001.ARW dans le sous-rép", messages[0]);
                Assert.Contains(sousDossier, messages[0]);
                Assert.Equal(c.Suite, messages.Skip(1));
                Assert.Equal(c.Reste, File.Exists(Path.Combine(d, "DSC001.ARW")));
                Assert.Equal(c.Contenu, File.ReadAllText(Path.Combine(d, sousDossier, "DSC001.ARW")));
            }
        }

        // seules les extensions .arw/.ARW et .jpg/.JPG s'associent
        [Fact]
        public void Trier_AutresCassesNeSAssocientPas()
        {
            // DSC005.Arw and DSC006.jpeg do not pair. DSC005.JPG is reported as an orphan and
            // DSC005.Arw stays put, while DSC006.ARW has no .jpg/.JPG twin and moves to the
            // leftover subfolder.
            string d = Dossier("DSC005.Arw", "DSC005.JPG", "DSC006.ARW", "DSC006.jpeg");
            Assert.Equal(new[] { "Attention : il n'existe pas de fichier .ARW correspondant à DSC005.JPG", "Terminé !" }, Trier(d, true, true));
            Assert.Equal(new[] { "DSC005.Arw", "DSC005.JPG", "DSC006.jpeg" }, Directory.GetFiles(d).Select(Path.GetFileName).OrderBy(n => n));
            Assert.True(File.Exists(Path.Combine(d, "RAW en trop pour suppression", "DSC006.ARW")));
        }
    }
}
