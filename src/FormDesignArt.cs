/*
 * Shows one article in a dialog with its reference, label, power, a main picture and a scheme
 * picture, and lets the user pick one of its linked option articles. The caller sets _artlist and
 * then calls LoadArticle, because option labels and option drawing look articles up in that list
 * by reference string. Choosing an entry sets _optionRef and redraws the main picture with the
 * option drawn over its lower-right corner. Drawing an option also stores its colour in
 * _optionCouleur, which the caller can read after closing, together with Ok.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
namespace Easy_Connect_Designer
{
    public partial class FormDesignArt : Form
    {
        /// <summary>
        /// Must be set before LoadArticle, since every linked reference is resolved through
        /// Items[ref].
        /// </summary>
        public cArticlesList _artlist;
        private cArticle _art;
        /// <summary>
        /// If the caller sets this before LoadArticle, the combo entry with the same reference is
        /// preselected; an empty string means no option.
        /// </summary>
        public string _optionRef = "";
        /// <summary>
        /// Written only by DrawImage, when a selected option article is found in _artlist.
        /// </summary>
        public double _optionCouleur = 0;
        public bool Ok = false;

        /// <summary>
        /// appliqueLangue runs after InitializeComponent because it writes to controls that
        /// InitializeComponent creates.
        /// </summary>
        public FormDesignArt()
        {
            InitializeComponent();
            appliqueLangue();
        }

       // Charge un article
        public void LoadArticle( cArticle _a)
        {
           
            // Any exception here shows a single message and leaves the form partly filled.
            try
            {
                _art = _a;
           
                txtRef.Text = _a.Ref;
                txtLib.Text = _a.GetLib(Program.lang.CodeLangue);
                txtPuiss.Text = _a.Puissance.ToString();

                // Each document button is shown only when its URL is neither null nor empty.
                buttonProductSheet.Visible = false;
                if (_art.urlSheet != null && _art.urlSheet != "")
                    buttonProductSheet.Visible = true;

                buttonInstruction.Visible = false;
                if (_art.urlInstruct != null && _art.urlInstruct != "")
                    buttonInstruction.Visible = true;

                

                // Gestion des options : recupere les ref. associés à cet article
                cbOption.Items.Add(Program.lang.GetLabel("FORMDESIGNART.LOADARTICLE1"));
                
                // Index 0 holds the localized "no option" entry, which the selection handler maps
                // to an empty _optionRef. Items are appended without clearing the combo.
                if (_a.Linked.Count > 0)
                {
                   foreach ( String s in _a.Linked)
                   {

                       try { 
                        // Entries read "ref-label", e.g. "A12-Lamp". Setting SelectedIndex fires
                        // cbOption_SelectedIndexChanged, which sets _optionRef and redraws. A
                        // reference missing from _artlist throws, shows a message and skips that
                        // entry.
                        cbOption.Items.Add(s + "-"+_artlist.Items[s].GetLib(Program.lang.CodeLangue)); 
                        if (s == _optionRef) cbOption.SelectedIndex = cbOption.Items.Count-1;
                       }
                       
                       catch (Exception) { MessageBox.Show(Program.lang.GetLabel("FORMDESIGNART.LOADARTICLE2") + " [" + s +"]"); }
                   }
               
                    // The option group appears only when the article has linked references.
                    groupOptions.Visible = true;
                }
                else groupOptions.Visible = false;

               DrawImage();
               DrawScheme();
                                              

             }
            
            catch( Exception e ) { MessageBox.Show("Erreur LoadArticle : " + e.Message); }

                  
            
           


        }
                

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Ending the dialog through DialogResult hides it without disposing it, so the caller
            // can read Ok, _optionRef and _optionCouleur afterwards, and the owner is enabled again.
            Ok = true;
            this.DialogResult = DialogResult.OK;
        }


        // Sélection d'une option 
        private void cbOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; that case changes nothing.
            if ( cbOption.SelectedIndex >= 0) 
            {
                if (cbOption.SelectedIndex >= 1)
                {
                    String s = cbOption.Items[cbOption.SelectedIndex].ToString();
                   // Takes the text before the first '-', so "A12-Lamp" gives "A12".
                   _optionRef =s.Substring(0, s.IndexOf("-")); 
                }
                else
                {
                    _optionRef = "";
                }
          
           DrawImage();
            }
        }

        // Dessiner le schéma
        private void DrawScheme()
        {

            // The file is stretched to the control size. The path is built with '\' and then
            // converted to the platform separator. A load failure leaves a blank image in the
            // control colour.
            Image emptyImage = new Bitmap(picDesc.Width, picDesc.Height);
            Graphics g = Graphics.FromImage(emptyImage);
            try
            {

                using (Image img = Image.FromFile((cServices.AppFolder + @"images\" + _art.PhotoSize).Replace('\\', Path.DirectorySeparatorChar)))
                    g.DrawImage(img, 0, 0, picDesc.Width, picDesc.Height);
            }
            catch (Exception) { g.Clear(SystemColors.Control); }
            g.Dispose();


            picDesc.Image = emptyImage;
              
            
        }
           


        // Dessiner l'image avec l'option choisi
        private void DrawImage()
        {
      
             Image emptyImage = new Bitmap(pictArt.Width, pictArt.Height);
             Graphics g = Graphics.FromImage(emptyImage);
             // As in DrawScheme, a main picture that cannot be loaded leaves a blank image in the
             // control colour, under the option.
             try
             {
                 using (Image img = Image.FromFile((cServices.AppFolder + @"images\" + _art.Image).Replace('\\', Path.DirectorySeparatorChar)))
                     g.DrawImage(img, 0, 0, pictArt.Width, pictArt.Height);
             }
             catch (Exception) { g.Clear(SystemColors.Control); }

             // Only a real option, not entry 0, gets an overlay.
             if (cbOption.SelectedIndex > 0 && _optionRef != "")
             {

                 try
                 {
                     // An unknown reference throws here; the empty catch then keeps the main
                     // picture without an overlay.
                     cArticle o = _artlist.Items[_optionRef];
                     double o_coul = o.Couleur;
                     _optionCouleur = o_coul;

                     // With an image file the option fills the lower-right quarter. Otherwise, if
                     // its colour is not negative, the bitmap from cGraphic.DrawLED is drawn 30x30
                     // at 45 px from the right and bottom edges, at (142,142) for 187x187.
                     if (File.Exists(cServices.AppFolder + @"images\" + o.Image))
                     {

                         // The division is integer division before the conversion to double, so
                         // 187/2 gives 93 and Math.Round changes nothing; the overlay is drawn at
                         // (94,94) with size 93x93.
                         double suppw = pictArt.Width / 2;
                         double supph = pictArt.Height / 2;
                         int w = (int)Math.Round(suppw);
                         int h = (int)Math.Round(supph);


                         using (Image img = Image.FromFile((cServices.AppFolder + @"images\" + o.Image).Replace('\\', Path.DirectorySeparatorChar)))
                             g.DrawImage(img, pictArt.Width - w, pictArt.Height - h, w, h);
                     }
                     else if (o_coul >= 0)
                         g.DrawImage(cGraphic.DrawLED(30, o_coul), pictArt.Width - 45, pictArt.Height - 45, 30, 30);
                 }
                 catch { }


             }

             g.Dispose();
             // The previous bitmap is disposed only after it is replaced, so the control never
             // shows a disposed image and repeated redraws do not keep old bitmaps alive.
             Image old = pictArt.Image;
             pictArt.Image = emptyImage;
             if (old != null) old.Dispose();
             return;
        }


         

        private void button2_Click(object sender, EventArgs e)
        {
            Ok = false;
            this.DialogResult = DialogResult.Cancel;
        }


        // Applique la langue
        private void appliqueLangue()
        {
            // The labels are replaced by localized text looked up by key in Program.lang.
            label1.Text = Program.lang.GetLabel("FORMDESIGNART.APPLIQUELANGUE1");
           
            label8.Text = Program.lang.GetLabel("FORMDESIGNART.APPLIQUELANGUE6");
            groupOptions.Text = Program.lang.GetLabel("FORMDESIGNART.APPLIQUELANGUE8");
            button1.Text = Program.lang.GetLabel("FORMDESIGNART.APPLIQUELANGUE9");
            button2.Text = Program.lang.GetLabel("FORMDESIGNART.APPLIQUELANGUE10");
            this.Text = Program.lang.GetLabel("FORMDESIGNART.APPLIQUELANGUE11");
            

        }

        private void groupOptions_Enter(object sender, EventArgs e)
        {

        }

        private void FormDesignArt_Load(object sender, EventArgs e)
        {

        }

        private void buttonProductSheet_Click(object sender, EventArgs e)
        {
            try
            {

                // The URL is handed to the shell; any failure is ignored silently.
                System.Diagnostics.Process.Start(_art.urlSheet);
            }
            catch (Exception) { };
        }

        private void buttonInstruction_Click(object sender, EventArgs e)
        {
            try
            {

                System.Diagnostics.Process.Start(_art.urlInstruct);
            }
            catch (Exception) { };
        }

       

       
        }

        

    
    }
