using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
/// <summary>
/// Classe utilisée pour sélectionner dans un répertoire les fichiers JPG et ARW correspondants
/// </summary>
    public partial class Form1 : Form
    {
   
/// <summary>
/// Constructeur
/// </summary>
        public Form1()
        {
            InitializeComponent();
        }
/// <summary>
/// appui sur le bouton
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
      private void button_choose_folder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK) //par le chemin d'accès
            {
                textBox_Folder.Text = folderBrowserDialog.SelectedPath;
            }
        }
/// <summary>
/// appui sur le bouton et recherche des fichiers dans le dossier
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
        private void button_Go_Click(object sender, EventArgs e)
        {

            if (!Directory.Exists(textBox_Folder.Text)) // dossier vide ou inexistant : on prévient au lieu de planter
            {
                MessageBox.Show("Attention : le dossier '" + textBox_Folder.Text + "' n'existe pas.");
                return;
            }

            // Takes a one-time list of the files directly in the folder (no sub-folders), so the
            // RAW sub-folders are never scanned. ARW files moved or deleted later stay in this
            // array, and the later loops still look them up by name. An empty or missing folder
            // is reported above, before any file is touched.
            string[] FichiersASupprimerDansRep = Directory.GetFiles(textBox_Folder.Text); //stock les fichiers  
            // Same value as Length. For an empty folder it is 0, the loop is skipped and only
            // "Terminé !" is shown.
            int NbFichiers = FichiersASupprimerDansRep.GetUpperBound(0) + 1;// nb de fichiers



            for (int i = 0; i < NbFichiers; i++)  //recherche tous les fichier un a un en les comparant a la liste
            {

                // Names are compared exactly, in only two casings. For "DSC001.ARW" the candidates
                // are "DSC001.jpg" and "DSC001.JPG", while "DSC001.Arw" or "DSC001.jpeg" match
                // neither and are left alone.
                string JPGLower = Path.GetFileNameWithoutExtension(FichiersASupprimerDansRep[i]) + ".jpg"; // recherche le fichier JPG en minuscule 
                string ARWLower = Path.GetFileNameWithoutExtension(FichiersASupprimerDansRep[i]) + ".arw"; // recherche le fichier ARW en minuscule
                string JPGUpper = Path.GetFileNameWithoutExtension(FichiersASupprimerDansRep[i]) + ".JPG"; // recherche le fichier JPG en majuscule 
                string ARWUpper = Path.GetFileNameWithoutExtension(FichiersASupprimerDansRep[i]) + ".ARW"; // recherche le fichier ARW en majuscule


//       /**************************************************
//       Si le fichier actuel correspond a un ARW
//       **************************************************/

                if (Path.GetFileName(FichiersASupprimerDansRep[i]) == ARWLower || Path.GetFileName(FichiersASupprimerDansRep[i]) == ARWUpper)
                {

                    // Stays false only when no matching JPG exists. Every path inside the match
                    // branch sets it to true, so a declined prompt never falls through to the
                    // orphan handling below.
                    bool boolOperationFinie = false;

                    // on recherche un fichier jpg correspondant au fichier ARW actuel
                    
                    for (int j = 0; j < NbFichiers; j++)
                    {

                        // JPG files are never moved, so scanning the whole snapshot here always
                        // reflects the folder contents.
                        if (Path.GetFileName(FichiersASupprimerDansRep[j]) == JPGLower || Path.GetFileName(FichiersASupprimerDansRep[j]) == JPGUpper)
                        // si il est trouvé on place le fichier ARW correspondant dans le rep RAW
                        {

                            String destpath1 = textBox_Folder.Text + @"\RAW\";                             //recupère le sous rep de destination

                            // CreateDirectory does nothing if the folder already exists, so
                            // calling it for every pair is harmless.
                            System.IO.Directory.CreateDirectory(destpath1);   // Crée le sout-dossier dans le dossier source
                            

                            string destpath2 = destpath1 + Path.GetFileName(FichiersASupprimerDansRep[i]); //stock le chemin de destination du fichier ARW actuel

                            // File.Move throws if the destination already exists, so the user is
                            // asked what to do first.
                            if (System.IO.File.Exists(destpath2)) // si le fichier existe déjà dans le repertoire de destination
                            {
                               
                                string Message = "Il existe déjà un fichier " + Path.GetFileName(FichiersASupprimerDansRep[i]) + " dans le sous-rép RAW. \n\nVoulez-vous le déplacer quand même dans ce sous-répertoire ?";
                                string Titre = "Attention :";
                                MessageBoxButtons MessageBoutons = MessageBoxButtons.YesNo;

                                DialogResult userchoice = MessageBox.Show(Message, Titre, MessageBoutons);

                                if (userchoice == DialogResult.Yes)
                                
                                {
                                    // The existing copy is deleted before the move because
                                    // File.Move on this framework cannot overwrite.
                                    System.IO.File.Delete(destpath2);   // Supprime le fichier déjà présent dans le sous-répertoire

                                    System.IO.File.Move(FichiersASupprimerDansRep[i], destpath2); // on le place dans le rep RAW
                                   
                                }
                                else
                                {
                                    // If the user refuses both the overwrite and the deletion, the
                                    // ARW stays in the source folder.
                                    string Message2 = "Voulez-vous le supprimer ?";
                                    string Titre2 = "Attention :";
                                    MessageBoxButtons MessageBoutons2 = MessageBoxButtons.YesNo;

                                    DialogResult userchoice2 = MessageBox.Show(Message2, Titre2, MessageBoutons2);

                                    if (userchoice2 == DialogResult.Yes)
                                    {
                                        File.Delete(FichiersASupprimerDansRep[i]);  //Supprime le fichier ARW de l'emplacement actuel
                                    }
                                }

                                // Set even when the user said No, so the file is treated as
                                // handled and not also treated as an orphan.
                                boolOperationFinie = true;
                            }

                                        
                            else
                            {
                                System.IO.File.Move(FichiersASupprimerDansRep[i], destpath2); // on le place dans le rep RAW
                                boolOperationFinie = true;
                            }

                            // Stops at the first matching JPG; one move per ARW is enough.
                            break; //pour sortir de la boucle de comparaison en cas de copie du fichier dans RAW. 
                        }
                        
                    }

                    // Reached only when no JPG with the same base name was in the snapshot.
                    if (boolOperationFinie == false)
                    // si il n'a pas été trouvé on le déplace dans le repertoire "RAW en trop pour suppression"
                    // ou a la suppression selon le réglage
                    {
                        // When unchecked, an orphan ARW is deleted with no confirmation.
                        if (checkBox_KeepARW.Checked) // si la case est cochée on déplace le fichier ARW sans supprimer
                        {
                            // A separate folder from RAW, so orphans set aside are not mixed with
                            // paired files.
                            string destpath5 = textBox_Folder.Text + @"\RAW en trop pour suppression\";  //recupère le chemin du rep de destination

                            System.IO.Directory.CreateDirectory(destpath5);   //Crée le sout-dossier dans le dossier source
                            

                            string destpath6 = destpath5 + Path.GetFileName(FichiersASupprimerDansRep[i]);   //stock le chemin de destination du fichier actuel

                            // Same overwrite rule as for RAW: Move cannot replace an existing
                            // file.
                            if (System.IO.File.Exists(destpath6)) // si le fichier existe déjà dans le repertoire de destination
                            {
                                
                                string Message = "Il existe déjà un fichier " + Path.GetFileName(FichiersASupprimerDansRep[i]) + " dans le sous-rép 'RAW en trop pour suppression'. \n\nVoulez-vous le déplacer quand même dans ce sous-répertoire ?";
                                string Titre = "Attention :";
                                MessageBoxButtons MessageBoutons = MessageBoxButtons.YesNo;

                                DialogResult userchoice = MessageBox.Show(Message, Titre, MessageBoutons);

                                if (userchoice == DialogResult.Yes)
                                {
                                    System.IO.File.Delete(destpath6);  // Supprime le fichier déjà présent dans le sous-répertoire

                                    System.IO.File.Move(FichiersASupprimerDansRep[i], destpath6); //on le place dans le rep RAW en trop
                                }
                                else
                                {
                                    string Message2 = "Voulez-vous le supprimer ?";
                                    string Titre2 = "Attention :";
                                    MessageBoxButtons MessageBoutons2 = MessageBoxButtons.YesNo;

                                    DialogResult userchoice2 = MessageBox.Show(Message2, Titre2, MessageBoutons2);

                                    if (userchoice2 == DialogResult.Yes)
                                    {
                                        File.Delete(FichiersASupprimerDansRep[i]);  //Supprime le fichier ARW de l'emplacement actuel
                                    }
                                }

                            }
                            else
                            {
                                System.IO.File.Move(FichiersASupprimerDansRep[i], destpath6);//on le place dans le rep RAW en trop
                            }
                            

                        }

                        else
                            File.Delete(FichiersASupprimerDansRep[i]);
                    }

                }


                else // le fichier actuel ne correspond pas a un fichier .ARW

                // si le fichier actuel correspond a un JPG et si la case a cocher est cochée il signale qu'il ne trouve
                // pas le fichier ARW correspondant
                {
                    
                    if (Path.GetFileName(FichiersASupprimerDansRep[i]) == JPGLower || Path.GetFileName(FichiersASupprimerDansRep[i]) == JPGUpper) 
                    {
                       
                        // The search for a matching ARW only runs when the option is checked, to
                        // avoid a second full scan per JPG otherwise.
                        if (checkBox_JPGAlone.Checked)
                        {
                                    
                            bool BoolArwExiste = false;

                            // Uses the snapshot, so a JPG whose ARW was already moved into RAW
                            // earlier in this run is still seen as paired and not reported.
                            for (int j = 0; j < NbFichiers; j++)
                            {
                                if (Path.GetFileName(FichiersASupprimerDansRep[j]) == ARWLower || Path.GetFileName(FichiersASupprimerDansRep[j]) == ARWUpper)
                                {
                                    BoolArwExiste = true;
                                    break;
                                }

                            }

                            if(BoolArwExiste == false)
                            {
                                // One message box per orphan JPG; a folder with many orphans shows
                                // many dialogs in a row.
                                string message = "Attention : il n'existe pas de fichier .ARW correspondant à " + Path.GetFileName(FichiersASupprimerDansRep[i]);

                                MessageBox.Show(message);                        //affiche une boite de dialogue                          

                            }

                        }

                    }
                    


                }

            }

            // Shown even when nothing was moved or the folder was empty.
            MessageBox.Show("Terminé !");                                                       //affiche message terminé

        }

    }
}
