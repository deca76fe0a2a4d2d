/*
 * Runs a multi-page editor where catalogue articles, cables, free shapes, text and pictures are
 * dropped onto a PictureBox, then moved, resized, wired together, saved, printed or passed to
 * FormDevis. The DrawingZone mouse handlers form a small state machine keyed by state: MouseDown
 * starts an action, MouseMove previews it and MouseUp commits it. Connections are made through
 * getConnection, ajustementConnexions and ConnectElt. Screen pixels become drawing units as (pixel
 * + _DrawingTopLeft) / _DrawingCoef, a rule that zoom, scroll bars, panning, printing and drops
 * all share. The page being edited lives in _elt and is written back into _tabelt[_tabcurrent]
 * before pages are switched, saved or passed on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Configuration;
using VIBlend.WinForms.Controls;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Every piece of editor state sits in fields shared by the event handlers, so a handler's
    /// effect often depends on what an earlier one left behind. MouseDown sets lastPoint,
    /// _SelectionHand and the new element that MouseMove and MouseUp then use. Drag-and-drop relies
    /// on DragNode and _EltDrag, set when the drag starts.
    /// </summary>
    public class FormDesigner : System.Windows.Forms.Form
    {
        /// <summary>
        /// Screen pixel of the current press or drag step; MouseMove turns the distance from it
        /// into the move or pan delta and then advances it. PlotCable stores a drawing-unit point
        /// here instead.
        /// </summary>
        private PointF lastPoint = new PointF();
        /// <summary>
        /// Catalogue of articles keyed by Ref. Catalogue tiles carry that Ref as the first five
        /// characters of their text, which DragDrop, ItemDrag and DoubleClick use as the key.
        /// Rebuilt by LoadListsElt.
        /// </summary>
        private cArticlesList _artList;
        /// <summary>
        /// Element list of the page on screen. Edits go straight into it, and it is stored back
        /// into _tabelt[_tabcurrent] on mouse up, save, FormDevis and page change, so any code that
        /// swaps it must keep the two in step.
        /// </summary>
        private cElementsList _elt;
        /// <summary>
        /// One element list per page, in the same order as the toolPages items, so a combo index is
        /// also an index here.
        /// </summary>
        private List<cElementsList> _tabelt;
        private int _tabcurrent;
        /// <summary>
        /// Primary selected element, or the element being created: the new rectangle, ellipse or
        /// text in states 3, 4 and 6, and the cable being drawn in state 5. Null when nothing is
        /// selected.
        /// </summary>
        private cElement _SelectedElt;

        /// <summary>
        /// Prototype built when a catalogue article starts dragging. It is placed at 0,0 and never
        /// added to a page; DragOver uses it only to highlight a connection target for cables.
        /// Stays null for picture tiles.
        /// </summary>
        private cElement _EltDrag;
        /// <summary>
        /// Every selected element. A single selection is also put here, so recolouring, pen changes
        /// and moves can loop over this list whatever the count.
        /// </summary>
        private List<cElement> _MultiSelectedElt = new List<cElement>();
        /// <summary>
        /// Clones made by Ctrl+C; Ctrl+V adds them to the page and replaces them with fresh clones
        /// of what it pasted.
        /// </summary>
        private List<cElement> _CopyElt;
        /// <summary>
        /// True after a Ctrl-click or Ctrl+A. It changes how MouseDown and MouseMove find the hand
        /// under the cursor, and it disables the front and back buttons.
        /// </summary>
        private bool _MultiSelection;

        /// <summary>
        /// Guard that stops Trace from starting a second pass while one is still drawing.
        /// </summary>
        private bool isDrawing;
        /// <summary>
        /// When true, TraceCadrillage draws a border and grid after clearing the canvas.
        /// </summary>
        private bool isDrawCadrillage;
        private int elecMode;  // 0=sans allumage , 1=eclairer tout , 2=controle cables
        /// <summary>
        /// Switches the canvas background from white to light gray. Set and cleared with
        /// checkBoxSwitchOn, and cleared by checkBoxWire.
        /// </summary>
        private bool ToutAllume;
        /// <summary>
        /// Set by edits and cleared by save, open and new; checkSaved asks to save only while it is
        /// true.
        /// </summary>
        private bool isModified;
        /// <summary>
        /// Path of the open project; empty or null makes Save show a file dialog.
        /// </summary>
        private string _projectFileName;

        /// <summary>
        /// Current tool: 0 select, move and resize; 1 free drawing; 2 straight line; 3 rectangle; 4
        /// ellipse; 5 a cable being drawn point by point; 6 text; 99 panning the view.
        /// </summary>
        private int state;
        /// <summary>
        /// Hand of the selected element being dragged: -1 none, 0 the body, 1 to 9 get the cursors
        /// listed in GetCursor. 10 and 11 are the wire hands of a cComposant; a cable hand of 10 or
        /// more addresses point hand - 10 in ajustementConnexions. Reset to -1 at the end of every
        /// MouseUp.
        /// </summary>
        private int _SelectionHand = -1;

        /// <summary>
        /// Pen cloned onto new shapes and lines. It is null after pen size 0 is chosen, so new
        /// rectangles, ellipses and texts get no pen.
        /// </summary>
        private Pen myPen;
        /// <summary>
        /// Fill given as a clone to new shapes; toolStripButtonBrush_Click assigns this same object
        /// to the selected elements.
        /// </summary>
        private Brush myBrush;
        /// <summary>
        /// Line created on MouseDown in states 1 and 2 and extended by MouseMove; it is already
        /// part of the page while being drawn.
        /// </summary>
        private cLines myLine;

        /// <summary>
        /// Catalogue tile being dragged; DragDrop reads its Name or Text to decide what to create,
        /// then sets it back to null.
        /// </summary>
        private ListViewItem DragNode;

        /// <summary>
        /// When false, TraceElements skips cables and wire-type components.
        /// </summary>
        private bool DrawWire = true;
        /// <summary>
        /// Scroll offset in screen pixels at the current scale. A drawing point is (pixel + offset)
        /// / _DrawingCoef: at coef 2 and offset (100, 0), a click at x 300 lands on drawing x 200.
        /// </summary>
        private PointF _DrawingTopLeft = new PointF(0f,0f);
        /// <summary>
        /// Zoom factor from drawing units to pixels; the zoom handlers keep it at 0.1 or more.
        /// </summary>
        private float _DrawingCoef=1;

        /// <summary>
        /// Container for the components built in InitializeComponent; Dispose releases it.
        /// </summary>
        private IContainer components;
        private ImageList imageTools;
        private ColorDialog colorDialog;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Panel panel1;
        private ToolStripButton toolStripSelect;
        private ToolStripButton toolStripLine;
        private ToolStripButton toolStripRectangle;
        private ToolStripButton toolStripEllipse;
        private ToolStripButton toolStripSplitButton1;
        private ToolStripButton toolStripButtonBrush;
        private ToolStripButton toolStripDelete;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButtonFront;
        private ToolStripButton toolStripButtonBack;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButtonAddPicture;
        private ToolStripButton toolStripButtonZoomP;
        private ToolStripButton toolStripButtonZoomM;
        private ToolStripButton toolStripButtonMove;
        private HScrollBar hScrollBar1;
        private VScrollBar vScrollBar1;
        private ToolStripButton toolStripButton3;
        private Button btimg_Video2;
        private PictureBox DrawingZone;
        private Panel panelBas;
        private Panel panelPages;
        private ToolStrip toolStrip2;
        private ToolStripButton toolPagePrev;
        private ToolStripComboBox toolPages;
        private ToolStripButton toolPageNext;
        private ToolStripButton toolPageNew;
        private ToolStripButton toolPageDel;
        private Button button1;
        private PictureBox sep_vid2;
        private Button bt_Video2;
        private Panel panelRightBar;
        private Panel panelListComponents;
        private ListView listElements;
        private Panel panelFamille;
        private PictureBox pictureBox2;
        private Button button3;
        private Button button4;
        private Button button8;
        private Button button7;
        private Button button6;
        private Button button5;
        private PictureBox pictureBox3;
        private Panel panelLeftTools;
        private Panel panelDesign;
        private PictureBox pictureBox6;
        private Panel panelOutils;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButtonSelect;
        private ToolStripButton toolStrip_Delete;
        private ToolStripButton toolStripButtonMoveDown;
        private ToolStripButton toolStripButtonMoveUp;
        private PictureBox pictureBox5;
        private Panel panelParameters;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonNew;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonPhoto;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButtonPanier;
        private PictureBox pictureBox4;
        private ToolStrip toolStrip4;
        private ToolStripButton toolStripButtonPen;
        private ToolStripButton toolStripButtonFond;
        private ToolStripButton toolStripButton_Rect;
        private ToolStripButton toolStripButtonEllipse;
        private ToolStripButton toolStripButtonStraightLine;
        private ToolStripButton toolStripButtonLine;
        private ToolStripDropDownButton toolStripButtonPenSize;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton_Move;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton16;
        private Panel panelFootRight;
        private Panel panelFootLeft;
        private vCheckBox checkBoxWire;
        private vCheckBox checkBoxSwitchOn;
        private PictureBox pictureBoxStatutsConnexions;
        private Button buttonCheckConnexions;
        private PictureBox sep_vid1;
        private Button btimg_Video1;
        private Button bt_Video1;
        private PictureBox sep_Tuto;
        private Button bt_Tuto;
        private Button btimg_Tuto;

        /// <summary>
        /// Win32 SendMessage, used by ListViewItem_SetSpacing to send a message straight to the
        /// list view's window handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The file argument is kept until Load, which opens it once the catalogue is ready. Double
        /// buffering and user paint reduce flicker on the form. Wheel events are handled on the
        /// form and zoom around the last DrawingZone mouse position.
        /// </summary>
        public FormDesigner(string file)
        {
            _filetoload = file;
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.MouseWheel += new MouseEventHandler(Form_MouseWheel);
        }

        /// <summary>
        /// Packs two 16-bit values into one int, low part first: MakeLong(10, 20) gives 10 + 20 *
        /// 65536 = 1310730. The ushort cast stops a negative low part from filling the high word
        /// with sign bits.
        /// </summary>
        public int MakeLong(short lowPart, short highPart)
        {
            return (int)((ushort)lowPart | (uint)(highPart << 16));
        }

        /// <summary>
        /// Sends the list-view message 0x1000 + 53, with the left padding in the low word and the
        /// top padding in the high word of lParam.
        /// </summary>
        public void ListViewItem_SetSpacing(ListView listview, short leftPadding, short topPadding)
        {
            SendMessage(listview.Handle, 0x1000 + 53, IntPtr.Zero, (IntPtr)MakeLong(leftPadding, topPadding));
        }

        /// <summary>
        /// Fills listElements with family numList from listItems. Family 5 starts with the NEW
        /// tile, and an entry like STD_lamp.png becomes an item named STD, with empty text and
        /// image key lamp.png. Other families use the label as text and its first five characters,
        /// the article Ref, as image key, so labels must be at least five characters long.
        /// </summary>
        private void ChargeListElement(int numList)
        {
            listElements.Items.Clear();
            if(numList==5) listElements.Items.Add("NEW", "", "NEW");
            foreach (string r in listItems[numList])
            {
                if (numList == 5) listElements.Items.Add(r.Substring(0, 3), "", r.Substring(4));
                else listElements.Items.Add(r, r.Substring(0, 5));
            }
        }

        /// <summary>
        /// Tile labels per family. Indexes 0 to 4 hold article labels sorted by TypeArticle in
        /// LoadListsElt; index 5 holds component pictures prefixed STD_ or CUS_. Buttons 3, 4, 5,
        /// 6, 7 and 8 show indexes 0 to 5 in that order.
        /// </summary>
        List<string>[] listItems;
        /// <summary>
        /// False while the page-name box has focus, so Delete, Ctrl+A/C/V, Escape and the arrow
        /// keys go to the box instead of the drawing.
        /// </summary>
        private bool _focusDansDrawing = true;
        /// <summary>
        /// Result of the last CheckProjectValidity; it decides the green or red light in
        /// pictureBoxStatutsConnexions.
        /// </summary>
        private bool _checkConnectivity = true;
        /// <summary>
        /// Path given to the constructor; an empty string means start with a blank project.
        /// </summary>
        private String _filetoload;
        /// <summary>
        /// Startup order matters. listItems must exist before LoadListsElt, and page 1 must be in
        /// _tabelt and _elt before anything paints or selects a page. A splash form stays up while
        /// the catalogue images load.
        /// </summary>
        private void FormDesigner_Load(object sender, EventArgs e)
        {
            listItems = new List<string>[6];
            for (int j = 0; j < 6; j++) listItems[j] = new List<string>();
            FormSlash f = new FormSlash();
            f.Show();
            appliqueLangue();
            setScrollBar();
            Format_Buttons_Header();
            _tabelt = new List<cElementsList>();
            _tabelt.Add(new cElementsList(Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " 1"));
            _tabcurrent = 0;
            _elt = _tabelt[0];
            toolPages.Items.Clear();
            toolPages.Items.Add(Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " 1");
            // Setting the index raises toolPages_SelectedIndexChanged, which first writes _elt
            // into _tabelt[_tabcurrent]; both are set just above, so that write-back is harmless.
            toolPages.SelectedIndex = 0;

            // Builds 16 pen-size entries, 0 to 15, each with a sample stroke of that width.
            for (short i = 0; i < 16; i++)
            {
                System.Drawing.Image tmpimage = new Bitmap(110, 110);
                Graphics g = Graphics.FromImage(tmpimage);
                // Size 0 gets a blank icon; choosing it removes the pen.
                if (i != 0)   g.DrawLine(new Pen(Color.DarkGray, i),6, 17, 29, 17);
                ToolStripMenuItem toolstripitem = new ToolStripMenuItem("Size " + i.ToString(), tmpimage, new EventHandler(toolStripPenSize_Click));
                // The size is kept in Tag as a short and read back as text in
                // toolStripPenSize_Click.
                toolstripitem.Tag = i;
                toolStripButtonPenSize.DropDownItems.Add(toolstripitem);
            }

            Cursor.Current = Cursors.WaitCursor;
            LoadListsElt();
            Cursor.Current = Cursors.Default;

            myPen = new Pen(Color.Black, 1);
            myBrush = new SolidBrush(Color.White);

            isModified = false;
            DrawingZone.AllowDrop = true;
            Cursor.Current = Cursors.Default;
            f.Close();
            // InitializeComponent sets the form to Minimized; it is shown maximized only once
            // loading is done.
            WindowState = FormWindowState.Maximized;
            
            // A non-empty path is opened only after the lists are loaded, because OpenProject
            // matches page elements against _artList.
            if (_filetoload != "")
            {
                _filetoload = _filetoload.Replace("\"", "");
                OpenProject(_filetoload);
            }
         }

        /// <summary>
        /// Rebuilds the catalogue, tile images and family lists from articles.xml and the component
        /// folders. Only active articles get an image, keyed by Ref. Any exception, here or in
        /// LoadComponents, is shown in one message box and leaves the lists as far as they were
        /// filled.
        /// </summary>
        private void LoadListsElt()
        {
            try
            {
                // Clearing the image list removes every earlier image, so a reload from
                // button1_Click starts from scratch; the family lists are emptied for the same
                // reason.
                imageTools.Images.Clear();
                for (int j = 0; j < 6; j++) listItems[j].Clear();
                _artList = new cArticlesList();
                _artList.Items = cBase.GetListeArticles(cServices.AppFolder + "articles.xml");
                
                foreach (var item in _artList.Items)
                {
                    cArticle a = item.Value;
                    if (a.Actif)
                    {
                        bool imageexist = File.Exists(cServices.AppFolder + "images\\" + a.Image);
                        if (imageexist)
                        {
                            using (System.Drawing.Image img = System.Drawing.Image.FromFile((cServices.AppFolder + "images\\" + a.Image).Replace('\\', Path.DirectorySeparatorChar)))
                            {
                                imageTools.Images.Add(a.Ref, img);
                            }
                        }
                        else
                        {
                            // A missing article image falls back to default.jpg; if that file is
                            // missing too, FromFile throws and the catch ends the load.
                            using (System.Drawing.Image img = System.Drawing.Image.FromFile((cServices.AppFolder + "images\\default.jpg").Replace('\\', Path.DirectorySeparatorChar)))
                            {
                                imageTools.Images.Add(a.Ref, img);
                            }
                        }
                        
                        // An article whose own image is missing still gets the default image but
                        // no tile in any family.
                        if (imageexist)
                        {
                            String s = a.GetRefLib(Program.lang.CodeLangue);
                            // TypeArticle 1, 2, 3, 4 and 5 go to lists 0, 4, 1, 2 and 3; any other
                            // type gets an image but no tile.
                            if (a.TypeArticle == 1)      listItems[0].Add(s);
                            else if (a.TypeArticle == 2) listItems[4].Add(s);
                            else if (a.TypeArticle == 3) listItems[1].Add(s);
                            else if (a.TypeArticle == 4) listItems[2].Add(s);
                            else if (a.TypeArticle == 5) listItems[3].Add(s);
                        }
                    }
                }
                LoadComponents();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + ex.Message);
            }
        }

        /// <summary>
        /// Adds the NEW tile and the component pictures for family 5. The .png files in the
        /// application's components folder are tagged STD_, then .jpg and .png files under
        /// components in the user's Documents folder are tagged CUS_. The image key is the file
        /// name, which DragDrop later joins to the matching folder.
        /// </summary>
        private void LoadComponents()
        {
            // on charge d'abord les composants standard
            String str = cServices.AppFolder;
            if(!str.EndsWith("\\")) str=str+"\\";
            str = str + "components\\";
            DirectoryInfo di = new DirectoryInfo(str);
            FileInfo[] cables = di.GetFiles("*.png");
            System.Drawing.Image tmpimg = new Bitmap(110, 110);
            // The NEW icon is a blank 110x110 bitmap with the resource drawn at 37,37.
            Graphics.FromImage(tmpimg).DrawImage(Easy_Connect_Designer.Properties.Resources.b_newpage, 37, 37);
            imageTools.Images.Add("NEW", tmpimg);
            foreach (FileInfo file in cables)
            {
                using (System.Drawing.Image img2 = System.Drawing.Image.FromFile(file.FullName.Replace('\\', Path.DirectorySeparatorChar)))
                {
                    imageTools.Images.Add(file.Name, img2);
                }
                listItems[5].Add("STD_" + file.Name);
            }
            // on charge ensuite les composants persos de l'utilisateur
            str = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!str.EndsWith("\\")) str = str + "\\";
            str = str + "Easyconnect\\components\\";
            // The user folder is created if missing so AddComponent can copy files into it.
            if (!Directory.Exists(str)) Directory.CreateDirectory(str);
            DirectoryInfo di1 = new DirectoryInfo(str);
            foreach (FileInfo file in di1.GetFiles("*.*"))
            {
                // Extensions are compared in upper case, so .Png or .JPG also match.
                if (file.Name.ToUpper().EndsWith(".JPG") || file.Name.ToUpper().EndsWith(".PNG"))
                {
                    using (System.Drawing.Image img2 = System.Drawing.Image.FromFile(file.FullName.Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        imageTools.Images.Add(file.Name, img2);
                    }
                    listItems[5].Add("CUS_" + file.Name);
                }
            }
        }

        /// <summary>
        /// Handles hover feedback, drags and drawing previews. With no button pressed it previews a
        /// cable in state 5 or sets the cursor. With the left button it moves, resizes, draws or
        /// pans according to state; the middle button pans in any state.
        /// </summary>
        private void DrawingZone_MouseMove(object sender, MouseEventArgs e)
        {
            // Kept for Form_MouseWheel, which zooms around this point.
            currentPoint = new PointF(e.X, e.Y);
            
            if (e.Button == MouseButtons.None)
            {
                if (state == 5) // en train de dessiner un cable
                {
                    // Only a cCable is handled, but the method returns in state 5 whatever the
                    // selection is.
                    if (_SelectedElt.GetType() == typeof(cCable))
                    {
                        // on gere le deplacement de la souris pour dessiner un cable
                        float tmpX = (float)(e.X + _DrawingTopLeft.X) / _DrawingCoef;
                        float tmpY = (float)(e.Y + _DrawingTopLeft.Y) / _DrawingCoef;
                        PointF tableauxpoints = new PointF(tmpX, tmpY);
                        cCable tmpc = (cCable)_SelectedElt;
                        // The first move adds a second point; later moves drag the last point, and
                        // each MouseUp click appends a new one. So [start, rubber] becomes [start,
                        // fixed, rubber] after a click.
                        if (tmpc.GetNbPoints() < 2) tmpc.Add(tableauxpoints);
                        else tmpc.Set(tableauxpoints, (int)(tmpc.GetNbPoints() - 1));
                        // The cable's output hand is what gestionHighLight tests against nearby
                        // elements.
                        _SelectionHand = tmpc.getOutput();
                        DrawingZone.Invalidate();
                        PointF _offset = new PointF(e.X - lastPoint.X, e.Y - lastPoint.Y);
                        gestionHighLight(e.X, e.Y);
                    }
                    return;
                }
                else
                {
                    // Only sets the cursor for the hand under the mouse; nothing moves here.
                    int _hand = -1;
                    if (_MultiSelection)
                    {
                        cElement _eltselected = _elt.GetSelected(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                        foreach (cElement tmpelt in _MultiSelectedElt)
                        {
                            // In a group, a hand counts only when the element under the cursor
                            // belongs to the group; otherwise _hand stays -1.
                            if (tmpelt == _eltselected) _hand = tmpelt.CheckHandSelection(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                        }
                        DrawingZone.Cursor = GetCursor(state, _hand);
                    }
                    else
                    {
                        // on champs la possibilité de deplacer ou redimensioner un objet selectionné
                        if (_SelectedElt != null) _hand = _SelectedElt.CheckHandSelection(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                        DrawingZone.Cursor = GetCursor(state, _hand);
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Any left-button move marks the project modified, even if nothing ends up
                // changing.
                isModified = true;
                if (state == 0)
                {
                    if (_SelectionHand >= 0 && _SelectedElt != null)
                    {
                        PointF _offset = new PointF(e.X - lastPoint.X, e.Y - lastPoint.Y);
                        if (_SelectedElt.GetType() == typeof(cCable)) // si on deplace un cable on deconnecte automatiquement
                        {
                            // Hand 0 drags the whole cable and drops all its connections; another
                            // hand drops only the connections at that hand.
                            if (_SelectionHand == 0) _elt.ConnectElt.removeConnections(_SelectedElt);
                            else _elt.ConnectElt.removeConnections(_SelectedElt, _SelectionHand);
                            // Only end drags look for a new target; a whole-cable drag highlights
                            // nothing.
                            if (_SelectionHand > 0) gestionHighLight(e.X, e.Y); // evidence ?
                        }
                        else if (_SelectedElt.GetType() == typeof(cComposant))
                        {
                            // Hand 10 drags a component's wire end, so the target search uses that
                            // end's position instead of the mouse.
                            if (_SelectionHand == 10)
                            {
                                PointF _offset0 = ((cComposant)_SelectedElt).GetHandWire(_DrawingTopLeft, _DrawingCoef);
                                gestionHighLight(_offset0.X,_offset0.Y); // evidence ?
                            }
                            else gestionHighLight(e.X, e.Y); // evidence ?
                        }
                        // The delta is in screen pixels since lastPoint and goes with _DrawingCoef
                        // to each element's Change.
                        DeplacerSelection(_offset, 0);
                        // With hand 9, lastPoint stays at the press point, so each call gets the
                        // total distance from the press rather than the step since the last move.
                        if (_SelectionHand != 9)
                        {
                            lastPoint.X = e.X;
                            lastPoint.Y = e.Y;
                        }
                        DrawingZone.Invalidate();
                    }
                    else
                    {
                        // A left drag in state 0 that did not start on a hand does nothing.
                        return;
                    }
                }
                else if (state == 1)         // dessin libre
                {
                    // Free drawing appends every sampled position, converted to drawing units.
                    float tmpX = (float)(e.X + _DrawingTopLeft.X) / _DrawingCoef;
                    float tmpY = (float)(e.Y + _DrawingTopLeft.Y) / _DrawingCoef;
                    PointF tableauxpoints = new PointF(tmpX, tmpY);
                    myLine.Add(tableauxpoints );
                    DrawingZone.Invalidate();
                }
                else if (state == 2) // dessin ligne
                {
                    float tmpX = (float)(e.X + _DrawingTopLeft.X) / _DrawingCoef;
                    float tmpY = (float)(e.Y + _DrawingTopLeft.Y) / _DrawingCoef;
                    PointF tableauxpoints = new PointF(tmpX, tmpY);
                    if (myLine != null)
                    {
                        // A straight line keeps two points: the press point and the current point,
                        // which is replaced on each move.
                        if (myLine.GetNbPoints() < 2) myLine.Add(tableauxpoints);
                        else myLine.Set(tableauxpoints, 1);
                        DrawingZone.Invalidate();
                    }
                } 
                else if (state == 3 || state == 4 || state == 6 ) // rectangle et ellipse
                {
                    if (_SelectedElt != null)
                    {
                        PointF lastPoint2 = new PointF(e.X, e.Y);
                        // Rectangle, ellipse and text boxes are sized from the press point to the
                        // mouse, then converted to drawing units; a 100 px drag at coef 2 gives a
                        // width of 50.
                        Rectangle r = _elt.GetRectangle(lastPoint, lastPoint2);
                        _SelectedElt.X = (float)(r.X + _DrawingTopLeft.X) / _DrawingCoef;
                        _SelectedElt.Y = (float)(r.Y + _DrawingTopLeft.Y) / _DrawingCoef;
                        _SelectedElt.Width = r.Width / _DrawingCoef;
                        _SelectedElt.Height = r.Height / _DrawingCoef;
                        DrawingZone.Invalidate();
                    }
                }
                else if (state == 99) // deplacement de vue
                {
                    // Panning moves the offset opposite to the mouse: dragging 30 px right lowers
                    // _DrawingTopLeft.X by 30, so the drawing follows the cursor.
                    PointF _offset = new PointF(e.X - lastPoint.X, e.Y - lastPoint.Y);
                    _DrawingTopLeft.X = _DrawingTopLeft.X - _offset.X;
                    _DrawingTopLeft.Y = _DrawingTopLeft.Y - _offset.Y;
                    lastPoint.X = e.X;
                    lastPoint.Y = e.Y;
                    DrawingZone.Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                // Middle-button panning works in every tool without changing state.
                PointF _offset = new PointF(e.X - lastPoint.X, e.Y - lastPoint.Y);
                _DrawingTopLeft.X = _DrawingTopLeft.X - _offset.X;
                _DrawingTopLeft.Y = _DrawingTopLeft.Y - _offset.Y;
                lastPoint.X = e.X;
                lastPoint.Y = e.Y;
                DrawingZone.Invalidate();
            }
        }

        /// <summary>
        /// Clears all highlights, then asks the page which connection the selected element's
        /// current hand could make at this point. If there is one, the element at the other end is
        /// highlighted. MouseMove and DragOver call it with _SelectedElt and _SelectionHand already
        /// set.
        /// </summary>
        private void gestionHighLight(float _x,float _y)
        {
			_elt.UnHighlight();
            cConnections n = _elt.getConnection(_SelectedElt, _SelectionHand, _x, _y,_DrawingTopLeft,_DrawingCoef);
            if (n != null)
            {
				if(n._E1._e == _SelectedElt) n._E2._e.Highlight=true;
				else n._E1._e.Highlight=true;
            }
        }

        /// <summary>
        /// Highlights a possible partner for _e under the point, following type rules. A cable
        /// lights another cable only at an end hand above 0, and any other element that has a free
        /// input or output. A component lights a non-cable with one input and one output when
        /// either side is free; for other non-cables, only when a free output meets a free input in
        /// either direction. Nothing is lit when _e has no free side or the two are already
        /// connected.
        /// </summary>
        private void gestionHighLightOld(cElement _e, float _x, float _y)
        {
            if (!_e.inputAvailable() && !_e.outputAvailable()) return;
            // GetSelected is given _e so the dragged element itself is not found under the cursor.
            cElement _elementtmp = _elt.GetSelected(_x, _y, _DrawingTopLeft, _DrawingCoef, _e);
            _elt.UnHighlight();
            if (_elt.ConnectElt.alreadyConnected(_e, _elementtmp) == true) return;
            if (_elementtmp != null)
            {
                int tmphand = _elementtmp.CheckHandSelection(_x, _y, _DrawingTopLeft, _DrawingCoef);
                if (_e.GetType() == typeof(cCable))
                {
                    if ((_elementtmp.inputAvailable() || _elementtmp.outputAvailable()))
                    {
                        if (_elementtmp.GetType() == typeof(cCable))
                        {
                            if (((cCable)_elementtmp).isExtremite(tmphand) && tmphand > 0 && _elementtmp.Highlight == false) _elementtmp.Highlight = true;
                        }
                        else
                        {
                            if (_elementtmp.Highlight == false) _elementtmp.Highlight = true;
                        }
                    }
                }
                else if (_e.GetType() == typeof(cComposant) && _elementtmp.GetType() != typeof(cCable))
                {
                    if (_elementtmp.Inputs == 1 && _elementtmp.Outputs == 1)
                    {
                        if ((_elementtmp.inputAvailable() || _elementtmp.outputAvailable()))
                        {
                            if (_elementtmp.Highlight == false) _elementtmp.Highlight = true;
                        }
                    }
                    else if ((_elementtmp.outputAvailable() && _e.inputAvailable()) || (_elementtmp.inputAvailable() && _e.outputAvailable()))
                    {
                        if (_elementtmp.Highlight == false) _elementtmp.Highlight = true;
                    }
                }
            }
        }

        /// <summary>
        /// Calls Change on each selected element in list order. When one returns a non-zero
        /// correction, the loop stops and that correction is applied to the elements before it.
        /// Example with three elements where the second returns (2, 0): the first gets _off then
        /// (2, 0), the second is not called again and the third is not called in this pass. Returns
        /// the correction, or (0, 0) when there was none.
        /// </summary>
        private PointF DeplacerSelection(PointF _off,int _nbappel)
        {
            bool tmpchange = false;
            int onrevient=0;
            PointF _offmodif = new PointF(0f, 0f);
            if (_MultiSelectedElt != null)
            {
                for(int i=0;i< _MultiSelectedElt.Count;i++)
                {
                    _offmodif=_MultiSelectedElt[i].Change(_off, _SelectionHand, _DrawingCoef,ref _elt.ConnectElt, null);
                    if (_offmodif.X != 0 || _offmodif.Y != 0)
                    {
                        tmpchange = true;
                        // onrevient is the last index already moved by the plain delta.
                        onrevient = i - 1;
                        break;
                    }
                }
                if (tmpchange)
                {
                    for (int i = onrevient; i >= 0; i--)
                    {
                        _MultiSelectedElt[i].Change(_offmodif, _SelectionHand, _DrawingCoef, ref _elt.ConnectElt, null);
                    }
                }
            }
            return _offmodif;
        }

        /// <summary>
        /// Moves each selected element, then the elements connected to it. A component that loses
        /// its Connected flag during the move is disconnected with Deconnexionold. A non-zero
        /// correction from its Change is applied again, and the delta is zeroed for the rest of the
        /// loop. Connected elements follow by how far the selected element's centre moved for hands
        /// 1 to 8, and by the delta otherwise.
        /// </summary>
        private void DeplacerSelectionOld(PointF _off, int _nbappel)
        {
            if (_MultiSelectedElt != null)
            {
                foreach (cElement _tmpSelected in _MultiSelectedElt)
                {
                    // The centre is read before the move so the resize case can move partners by
                    // the centre's shift.
                    PointF _tmpcenter = _tmpSelected.GetCenter(_DrawingTopLeft, _DrawingCoef); // on recup le centre avant modif
                    if (_tmpSelected.GetType() == typeof(cComposant)) // on gere un cas special...
                    {
                        bool tmpwasconnected = ((cComposant)_tmpSelected).Connected;
                        PointF _tmpoff = ((cComposant)_tmpSelected).Change(_off, _SelectionHand, _DrawingCoef);
                        if (tmpwasconnected && !((cComposant)_tmpSelected).Connected)
                        {
                            // on avait connecté ce composant avec un cable
                            // on deconnecte car la connection me semble peu fiable
                            Deconnexionold(_tmpSelected, _SelectionHand);
                        }
                        else if (_tmpoff.X != 0 || _tmpoff.Y != 0)
                        {
                            _tmpSelected.Change(_tmpoff, _SelectionHand, _DrawingCoef);
                            // After a correction, the remaining elements get a zero delta.
                            _off = new PointF(0, 0);
                        }
                    }
                    else if (_tmpSelected.GetType() == typeof(cPicture))
                    {
                        ((cPicture)_tmpSelected).Change(_off, _SelectionHand, _DrawingCoef);
                    }
                    else _tmpSelected.Change(_off, _SelectionHand, _DrawingCoef);
                    if (_elt.ConnectElt != null)
                    {
                        foreach (cPointAccroche _eltc in _elt.ConnectElt.getConnectedElements(_tmpSelected, _SelectionHand))
                        {
                            if (_SelectionHand > 0 && _SelectionHand < 9)
                            {
                                _eltc._e.Change(new PointF(_tmpSelected.GetCenter(_DrawingTopLeft, _DrawingCoef).X - _tmpcenter.X, _tmpSelected.GetCenter(_DrawingTopLeft, _DrawingCoef).Y - _tmpcenter.Y), _eltc._hand, _DrawingCoef);
                            }
                            else if (_eltc._e.GetType() == typeof(cComposant))
                            {
                                PointF _tmpoff = ((cComposant)_eltc._e).Change(_off, _eltc._hand, _DrawingCoef);
                                if (!((cComposant)_eltc._e).Connected) // on avait connecté ce composant avec un cable
                                {
                                    // on deconnecte car la connection me semble peu fiable
                                    Deconnexionold(_eltc._e, _eltc._hand);
                                }
                                else if (_tmpoff.X != 0 || _tmpoff.Y != 0)
                                {
                                    _tmpSelected.Change(_tmpoff, _SelectionHand, _DrawingCoef);
                                    ((cComposant)_eltc._e).Change(_tmpoff, _eltc._hand, _DrawingCoef);
                                    _off = new PointF(0, 0);
                                }
                            }
                            else
                            {
                                _eltc._e.Change(_off, _eltc._hand, _DrawingCoef);
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Clears Connected on a cComposant that has at least one connection, then removes all of
        /// c's connections and beeps.
        /// </summary>
        void Deconnexionold(cElement c, int hand)
        {
            foreach (cPointAccroche _conn in _elt.ConnectElt.getConnectedElements(c))
            {
                if (c.GetType() == typeof(cComposant)) ((cComposant)c).Connected = false;
            }
            _elt.ConnectElt.removeConnections(c);
            System.Console.Beep();
        }

        /// <summary>
        /// Paints only the top banner on the form; the canvas is painted by DrawingZone_Paint.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            DrawBannerTop(e.Graphics);
        }

        /// <summary>
        /// Starts the action for the current tool. In state 0, a press on a hand of the selection
        /// starts a drag from here; otherwise the press changes the selection. Drawing states
        /// create the new element at once and add it to the page, so MouseMove can size it.
        /// </summary>
        private void DrawingZone_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                if (state == 0)    // deplacement/redimentionnement
                {
                    _SelectionHand = -1;
                    if (_SelectedElt != null)
                    {
                        if(!_MultiSelection)
                        {
                            _SelectionHand = _SelectedElt.CheckHandSelection(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                            // A press on the body of the selection that hits another element on
                            // top drops the selection, so the click selects the top element
                            // instead.
                            if (_SelectionHand==0)
                            {
                                cElement _tmpValeur = _elt.GetSelected(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                                if (_SelectedElt != _tmpValeur)
                                {
                                    _SelectedElt = null;
                                    _SelectionHand = -1;
                                }
                            }
                        }
                        else
                        {
                            // In a group, the hand is read only from the group member under the
                            // cursor.
                            cElement _eltselected = _elt.GetSelected(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                            foreach (cElement tmpelt in _MultiSelectedElt)
                            {
                                if (tmpelt == _eltselected) _SelectionHand = tmpelt.CheckHandSelection(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                            }
                        }
                    }
                    // Hands 0 to 10 start a drag, with lastPoint as the base for MouseMove deltas.
                    if (_SelectionHand >= 0 && _SelectionHand <= 10) 
                    {
                        lastPoint = new PointF(e.X, e.Y);
                    }
                    else
                    {
                        cElement _tmpElt = _SelectedElt;
                        // With no hand, the top element under the cursor becomes the selection, or
                        // null on empty space.
                        _SelectedElt = _elt.GetSelected(e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                        if (_SelectedElt != null)
                        {
                            _SelectedElt.Highlight = false;
                            // Ctrl adds the element to the group and never removes one. Any
                            // Ctrl-click sets _MultiSelection, even when the group then holds a
                            // single element.
                            if (Control.ModifierKeys == Keys.Control)
                            {
                                if (!_MultiSelectedElt.Contains(_SelectedElt))
                                {
                                    _SelectedElt.Selected = true;
                                    _MultiSelectedElt.Add(_SelectedElt);
                                    if (_MultiSelectedElt != null && _MultiSelectedElt.Count >= 1) _MultiSelection = true;
                                    else _MultiSelection = false;
                                }
                            }
                            else
                            {
                                // A plain click on an element outside the group makes it the only
                                // selection; a click on a group member keeps the group.
                                if (!_MultiSelection || (_MultiSelection && !_MultiSelectedElt.Contains(_SelectedElt)))
                                {
                                    _MultiSelectedElt = new List<cElement>();
                                    _MultiSelection = false;
                                    _MultiSelectedElt.Add(_SelectedElt);
                                    _elt.UnSelect();
                                    _SelectedElt.Selected = true;
                                    // A selected cable is brought to the front, and its old order
                                    // is kept in orderBeforeSelect so it can be put back.
                                    if (_SelectedElt.GetType() == typeof(cCable))
                                    {
                                        orderBeforeSelect = _SelectedElt.Order;
                                        _elt.SetFront(_SelectedElt.Order);
                                    }
                                    // The cable selected before is sent back to its saved order
                                    // when another element is selected.
                                    if (_tmpElt != null && _tmpElt != _SelectedElt && _tmpElt.GetType() == typeof(cCable)) _elt.setBehind(orderBeforeSelect, _tmpElt.Order);
                                }
                            }
                        }
                        else
                        {
                            // A click on empty space sends a previously selected cable back and
                            // clears every selection.
                            if (!_MultiSelection && _tmpElt != null && _tmpElt.GetType() == typeof(cCable)) _elt.setBehind(orderBeforeSelect, _tmpElt.Order);
                            _MultiSelection = false;
                            _MultiSelectedElt = new List<cElement>();
                            _SelectedElt = null;
                            _elt.UnSelect();
                        }
                        lastPoint = new PointF(e.X, e.Y);
                        DrawingZone.Invalidate();
                    }
                }
                else if (state == 1 || state == 2)                 // dessin libre
                {
                    // The line gets its own clone of the pen, so later pen changes do not restyle
                    // it; a black 1 px pen is used when there is none.
                    myLine = new cLines();
                    if (myPen != null) myLine.pen = (Pen)myPen.Clone();
                    else myLine.pen = new Pen(Color.Black, 1);
                    myLine.X = (float)(e.X + _DrawingTopLeft.X) / _DrawingCoef;
                    myLine.Y = (float)(e.Y + _DrawingTopLeft.Y) / _DrawingCoef;
                    lastPoint = new PointF(e.X, e.Y);
                    // The first point is the press position in drawing units, and the line joins
                    // the page right away.
                    myLine.Add( new PointF(myLine.X , myLine.Y ));
                    _elt.AddItem(myLine);
                }
                else if (state == 3 ) // ajout rectangle
                {
                    // The shape is added before it has a size; MouseMove sets its bounds from
                    // lastPoint while the button is held, and a null pen or brush stays null.
                    _SelectedElt = new cRectangle();
                    if (myPen != null) _SelectedElt.pen = (Pen)myPen.Clone();
                    else _SelectedElt.pen = null;
                    if (myBrush != null) _SelectedElt.brush = (Brush)myBrush.Clone();
                    else _SelectedElt.brush = null;
                    _elt.AddItem(_SelectedElt);
                    lastPoint = new PointF(e.X, e.Y);
                }
                else if (state == 4) // ajout ellipse
                {
                    _SelectedElt = new cEllipse();
                    if (myPen != null) _SelectedElt.pen = (Pen)myPen.Clone() ;
                    else _SelectedElt.pen = null;
                    if (myBrush != null) _SelectedElt.brush = (Brush)myBrush.Clone();
                    else _SelectedElt.brush = null;
                    _elt.AddItem(_SelectedElt);
                    lastPoint = new PointF(e.X, e.Y);
                }
                else if (state == 6 ) // ajout texte
                {
                    // Text is placed at the press point; MouseMove may size its box, and MouseUp
                    // opens the text dialog.
                    _SelectedElt = new cTexte();
                    _SelectedElt.X = (float)(e.X + _DrawingTopLeft.X) / _DrawingCoef;
                    _SelectedElt.Y = (float)(e.Y + _DrawingTopLeft.Y) / _DrawingCoef;
                    if (myPen != null) _SelectedElt.pen = (Pen)myPen.Clone();
                    else _SelectedElt.pen = null;
                    if (myBrush != null) _SelectedElt.brush = (Brush)myBrush.Clone();
                    else _SelectedElt.brush = null;
                    _elt.AddItem(_SelectedElt);
                    lastPoint = new PointF(e.X, e.Y);
                }
                else if (state == 99)
                {
                    lastPoint = new PointF(e.X, e.Y);
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                lastPoint = new PointF(e.X, e.Y);
            }

        }

        /// <summary>
        /// Draws the background, the grid and then the elements; the flag skips a nested call while
        /// a pass is running.
        /// </summary>
        private void Trace(Graphics graphic)
        {
            if (isDrawing == false)
            {
                isDrawing = true;

                TraceCadrillage(ref graphic);
                TraceElements(ref graphic);

                isDrawing = false;
            }
        }

        /// <summary>
        /// Maps a hand to a cursor in state 0: 0 move, 1 and 5 NW-SE, 2 and 6 vertical, 3 and 7
        /// NE-SW, 4 and 8 horizontal, 9 cross, anything else the default arrow. The panning tool
        /// shows a hand and other tools a cross.
        /// </summary>
        private Cursor GetCursor(int _State,int _Hand)
        {
            if (_State == 0)
            {
                // on a ete capable de determiner le curseur qu'on doit afficher en fonction de la ou on est
                if (_Hand == 0) return Cursors.SizeAll;
                if (_Hand == 1) return Cursors.SizeNWSE;
                if (_Hand == 2) return Cursors.SizeNS;
                if (_Hand == 3) return Cursors.SizeNESW;
                if (_Hand == 4) return Cursors.SizeWE;
                if (_Hand == 5) return Cursors.SizeNWSE;
                if (_Hand == 6) return Cursors.SizeNS;
                if (_Hand == 7) return Cursors.SizeNESW;
                if (_Hand == 8) return Cursors.SizeWE;
                if (_Hand == 9) return Cursors.Cross;
                else return Cursors.Default;
            }
            else if (state == 99)
            {
                // This test reads the field state rather than _State; every caller passes state,
                // so both agree.
                return Cursors.Hand;
            }
            else
            {
                return Cursors.Cross;
            }
        }

        /// <summary>
        /// Clears the canvas, white normally and light gray when ToutAllume is set, then draws the
        /// optional grid.
        /// </summary>
        private void TraceCadrillage(ref Graphics graphic)
        {
            // The grid step is 100 drawing units in pixels: 150 at coef 1.5, and 10 at the 0.1
            // zoom floor.
            int intervalle = (int)(100 * _DrawingCoef);
            if (!ToutAllume) graphic.Clear(Color.White);
            else graphic.Clear(Color.LightGray);
            if (isDrawCadrillage)
            {
                using (Pen border = new Pen(Color.LightGreen), grid = new Pen(Color.LightGreen, 0))
                {
                    graphic.DrawRectangle(border, 0, 0, DrawingZone.Width-1, DrawingZone .Height-1);
                    // Grid lines start at the control's own origin and do not move with
                    // _DrawingTopLeft.
                    for (int i = 0; i < DrawingZone.Width; i += intervalle) graphic.DrawLine(grid, new PointF(i, 0), new PointF(i, DrawingZone.Height));
                    for (int i = 0; i < DrawingZone.Height; i += intervalle) graphic.DrawLine(grid, new PointF(0, i), new PointF(DrawingZone.Width , i));
                }
            }

        }

        /// <summary>
        /// Draws the page elements in list order, so later items cover earlier ones.
        /// </summary>
        private void TraceElements(ref Graphics graphic)
        {
            foreach (cElement _tmp in _elt.Items())
            {
                bool _OK = true;
                if (!DrawWire) // filtre sur les cables et les fils
                {
                    // With wires hidden, cables and cComposant items whose _isWire() is true are
                    // skipped.
                    if (_tmp.GetType() == typeof(cCable)) _OK = false;
                    else if (_tmp.GetType() == typeof(cComposant) && ((cComposant)_tmp)._isWire()) _OK = false;
                }
                if (_OK) _tmp.Draw(ref graphic, _DrawingTopLeft, _DrawingCoef,DrawWire);
            }
            if (_SelectedElt != null && _SelectedElt.GetType() == typeof(cComposant)) ((cComposant)_SelectedElt).DrawSelection(ref graphic, _DrawingTopLeft, _DrawingCoef, DrawWire); // on se redessine pour passer au dessus
        }

        private void DrawingZone_Paint(object sender, PaintEventArgs e)
        {
            // Antialiasing is set on the Graphics passed in for each paint.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Trace(e.Graphics);
        }

        /// <summary>
        /// Free drawing needs a pen, so a black 1 px pen is made if pen size 0 had cleared it.
        /// </summary>
        private void toolStripLine_Click(object sender, EventArgs e)
        {
            if (myPen == null) myPen = new Pen(Color.Black, 1);
            state = 1;
            DrawingZone.Cursor = GetCursor(state,0);
        }

        private void toolStripSelect_Click(object sender, EventArgs e)
        {
            state = 0;
            DrawingZone.Cursor = GetCursor(state, 0);
        }

        /// <summary>
        /// Asks for an outline colour and redraws the button icon from couleur_trait.png with a 4
        /// px stripe of that colour. It then recolours the pens of all selected elements. Cancel
        /// leaves everything unchanged.
        /// </summary>
        private void toolStripSplitButtonColor_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            Image tmpimg;
            using (Image png = Image.FromFile((cServices.AppFolder + "env\\couleur_trait.png").Replace('\\', Path.DirectorySeparatorChar))) tmpimg = new Bitmap(png);
            using (Graphics g = Graphics.FromImage(tmpimg)) using (Pen p = new Pen(colorDialog.Color, 4)) g.DrawLine(p, 6, 32, 29, 32);
            Image old = toolStripButtonPen.Image;
            toolStripButtonPen.Image=tmpimg;
            // The old icon is disposed only after the new one is in place, so the button never
            // shows a disposed image.
            if (old != null) old.Dispose();
            // A new Pen is created instead of changing myPen; the selected elements' own pens are
            // then recoloured.
            if (myPen != null) myPen = new Pen(colorDialog.Color, myPen.Width);
            else myPen = new Pen(colorDialog.Color, 1);
            if (_SelectedElt != null)
            {
                // Elements without a pen stay without one.
                foreach (cElement e1 in _MultiSelectedElt)
                {
                    if (e1.pen != null) e1.pen.Color = myPen.Color;
                }
                isModified = true;
                DrawingZone.Invalidate();
            }
        }

        /// <summary>
        /// Finishes the tool action. For a selected cable or component it then tries to connect at
        /// the release point. Finally it stores the page back into _tabelt, re-checks connections
        /// in mode 2 and resets the hand.
        /// </summary>
        private void DrawingZone_MouseUp(object sender, MouseEventArgs e)
        {
            if (state == 1 || state == 2)
            {

                if (myLine != null)
                {
                    _elt.UnSelect();
                }
            } 
            else if (state == 3 || state == 4 ) // ajout ellipse ou rectangle
            {
                // A finished rectangle or ellipse is deselected so the next press starts a new
                // one.
                _elt.UnSelect();
                _SelectedElt = null;
            } 
            else if (state == 6) // ajout texte
            {
                if (_SelectedElt != null)
                {
                    // The text box is at least 50 by 50 drawing units, so a plain click still
                    // leaves room for text.
                    if (_SelectedElt.Width < 50) _SelectedElt.Width = 50;
                    if (_SelectedElt.Height < 50) _SelectedElt.Height = 50;
                    FormText fdt = new FormText();
                    fdt.ShowDialog();
                    if (fdt.ok)
                    {
                        ((cTexte)_SelectedElt).fontcolor = fdt.fontcolor;
                        ((cTexte)_SelectedElt).font = fdt.font;
                        ((cTexte)_SelectedElt).text = fdt.text;
                        ((cTexte)_SelectedElt).alignement = fdt.alignement;
                        isModified = true;
                    }
                    else _elt.RemoveItem(_SelectedElt);
                    fdt.Close();
                    fdt.Dispose();
                    _elt.UnSelect();
                    _SelectedElt = null;
                }
            }
            else if (state == 5) // dessin d' un cable
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (_SelectedElt.GetType() == typeof(cCable))
                    {
                        cCable tmpc = (cCable)_SelectedElt;
                        // The output hand is tested at the click. A connection there ends drawing
                        // with state 0, and the shared step below links the cable.
                        _SelectionHand = tmpc.getOutput();
                        if (_elt.getConnection(_SelectedElt, _SelectionHand, e.X, e.Y, _DrawingTopLeft, _DrawingCoef) != null) state = 0;
                        else
                        {
                            PointF tableauxpoints = new PointF((e.X + _DrawingTopLeft.X) / _DrawingCoef, (e.Y + _DrawingTopLeft.Y) / _DrawingCoef);
                            // Otherwise the click fixes a corner: a new point is appended at the
                            // click, in drawing units.
                            tmpc.Add(tableauxpoints);
                        }
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // en fait c'etait un double-clic
                    if (_SelectedElt.GetType() == typeof(cCable))
                    {
                        cCable tmpc = (cCable)_SelectedElt;
                        // The trailing point that followed the mouse is dropped before the cable
                        // is finished and deselected.
                        if (tmpc.GetPoints().Count > 1) tmpc.GetPoints().RemoveAt(tmpc.GetPoints().Count - 1);
                        state = 0;
                        _elt.UnSelect();
                        _SelectedElt = null;
                    }
                }
            }

            if (_SelectedElt != null)
            {
                if (_SelectedElt.GetType() == typeof(cCable) || _SelectedElt.GetType() == typeof(cComposant))
                {
                    // The connection list is created on first use.
                    if (_elt.ConnectElt == null) _elt.ConnectElt = new cConnectionsList();
                    cConnections _ac = _elt.getConnection(_SelectedElt, _SelectionHand, e.X, e.Y, _DrawingTopLeft, _DrawingCoef);
                    if (_ac != null) // on connecte les 2 elements
                    {
						cElement _elttmp;
						int _elttmphand;
						// Works out which side of the connection is the selected element;
						// _SelectionHand becomes its hand there, which ajustementConnexions uses.
						if(_ac._E1._e==_SelectedElt)
                        {
							_elttmp=_ac._E2._e;
							_elttmphand=_ac._E2._hand;
							_SelectionHand=_ac._E1._hand;
                        }
                        else
						{
							_elttmp=_ac._E1._e;
							_elttmphand=_ac._E1._hand;
							_SelectionHand=_ac._E2._hand;
						}
                        // Geometry is adjusted before the connection is recorded.
                        ajustementConnexions(_elttmp, _elttmphand,e.X,e.Y);
                        _elt.ConnectElt.Add(_ac);
                    }
                }
            }
            _elt.UnHighlight();
            // Keeps _tabelt pointing at the edited page.
            _tabelt[_tabcurrent] = _elt;
            // In mode 2, every release re-runs the check with no message or highlight.
            if (elecMode == 2) CheckProjectValidity(false);
            _SelectionHand = -1;
            DrawingZone.Invalidate();
            gestionBoutonToolStrip();
            // If the page box had focus, moving focus here fires its Leave handler, which sets
            // _focusDansDrawing back to true.
            button3.Focus();
        }

        /// <summary>
        /// Snaps the selected element onto the connection point of _elttmp once a connection has
        /// been found at (X, Y), in screen pixels. The case depends on which side has a wire
        /// (hasWire). It ends by moving the selected element by the target point minus the release
        /// point, when that point is non-zero. Example: target (200, 150) and release (195, 148)
        /// move it by (5, 2) at _SelectionHand.
        /// </summary>
        private void ajustementConnexions(cElement _elttmp, int _elttmphand, float X, float Y)
        {
            // on calcule la nouvelle position souhaitée
            PointF _positionModif = _elttmp.GetCenterConnexion(_DrawingTopLeft, _DrawingCoef, _elttmphand);
            if (!_SelectedElt.hasWire && !_elttmp.hasWire)
            {
                //    AAAA > BBBB OK
                //    ---------------
                //    cable   > cable       longueur preservee le decale la connexion  par le bas
                //    cable   > compo       longueur preservee le compo suit  le cable...
                //    compo   > cable       idem pour le compo du haut
                //    compo   > compo       on decale le compo du haut de la largeur de la connexion
                //    Swap si cable avec cable en entrée escamotée , il passe devant
                if (_SelectedElt.GetType() != typeof(cCable) && _elttmp.GetType() != typeof(cCable)) _positionModif = new PointF(_positionModif.X - 20, _positionModif.Y); // on decale comme il faut
                // A selected cable is reordered against the target with setBehind.
                // orderBeforeSelect follows if the cable's order dropped, so deselection puts it
                // back no higher.
                if (_SelectedElt.GetType() == typeof(cCable))
                {
                    _elt.setBehind(_elttmp.Order, _SelectedElt.Order);
                    if (_SelectedElt.Order < orderBeforeSelect) orderBeforeSelect = _SelectedElt.Order;
                }
                else if (_elttmp.GetType() == typeof(cCable))
                {
                    _positionModif = _SelectedElt.GetCenterConnexion(_DrawingTopLeft, _DrawingCoef, _SelectionHand); // le composant suit le cable si on le redéplace
                    _elt.setBehind(_SelectedElt.Order, _elttmp.Order);
                    if (_elttmp.Order < orderBeforeSelect) orderBeforeSelect = _elttmp.Order;
                    // A target hand of 10 or more is cable point hand - 10, which moves onto the
                    // component's point: hand 12 moves point 2.
                    if (_elttmphand >= 10) ((cCable)_elttmp).SetPoint(_elttmphand - 10,_positionModif,_DrawingTopLeft,_DrawingCoef);
                }
            }
            else if (!_SelectedElt.hasWire && _elttmp.hasWire) // on connecte un element avec un fil /mur
            {
                //     AAAA > B---- OK
                //     ---------------
                //     cable   > inter       le "cable" devient une sorte de fil vertical
                //     compo   > inter        le composant prends la place du point le plus proche du fil
                if (_elttmp.GetType() == typeof(cComposant))
                {
                    if (_SelectedElt.GetType() == typeof(cCable))
                    {
                        cComposant tmpc = (cComposant)_elttmp;
                        // A target with one input and one output moves its wire hand 10 or 11 onto
                        // the cable's point; the cable is then moved by its own point minus the
                        // release point.
                        if (tmpc.Inputs == 1 && tmpc.Outputs == 1)
                        {
                            _positionModif = _SelectedElt.GetCenterConnexion(_DrawingTopLeft, _DrawingCoef, _SelectionHand); // le composant suit le cable si on le redéplace
                            if (_elttmphand == 10) tmpc.SetHandWire(_positionModif, _DrawingTopLeft, _DrawingCoef);
                            else if (_elttmphand == 11) tmpc.SetHandWireOutput(_positionModif, _DrawingTopLeft, _DrawingCoef);
                        }
                        else
                        {
                            // Otherwise the cable end snaps to the component: point _SelectionHand
                            // - 10 moves there, and the zeroed value skips the final move.
                            _positionModif = _elttmp.GetCenterConnexion(_DrawingTopLeft, _DrawingCoef, _elttmphand);
                            _elt.setBehind(_elttmp.Order, _SelectedElt.Order); // on passe derriere le composant
                            if (_SelectedElt.Order < orderBeforeSelect) orderBeforeSelect = _SelectedElt.Order;
                            if (_SelectionHand >= 10) ((cCable)_SelectedElt).SetPoint(_SelectionHand - 10, _positionModif, _DrawingTopLeft, _DrawingCoef);
                            _positionModif = new PointF(0f, 0f);
                        }
                    }
                    else 
                    {
                        _positionModif = _SelectedElt.GetCenterConnexion(_DrawingTopLeft, _DrawingCoef, _SelectionHand); // le cable suit le compo si on le redéplace
                        ((cComposant)_elttmp).SetHandWire(_positionModif, _DrawingTopLeft, _DrawingCoef);
                        // The component's wire hand has been moved onto the selected element's
                        // point; the two are then reordered.
                        _elt.setBehind(_SelectedElt.Order, _elttmp.Order);
                        if (_elttmp.Order < orderBeforeSelect) orderBeforeSelect = _elttmp.Order;
                    }
                }
            }
            else if (_SelectedElt.hasWire && !_elttmp.hasWire)
            {
                //     C---- > D     OK
                //     ---------------
                //     inter   > cable       seulement si la C n'est pas connecté , on le comporte comme un mur
                //     inter    > compo      idem
                if (!_SelectedElt.Connected)
                {
                    if (_SelectedElt.GetType() == typeof(cComposant))
                    {
                        // Wire hand 10 or 11 of the component moves onto the target point, and the
                        // final move is cancelled.
                        if (_SelectionHand == 10) ((cComposant)_SelectedElt).SetHandWire(_positionModif, _DrawingTopLeft, _DrawingCoef);
                        if (_SelectionHand == 11) ((cComposant)_SelectedElt).SetHandWireOutput(_positionModif, _DrawingTopLeft, _DrawingCoef);
                        _positionModif = new PointF(0f, 0f);
                    }
                    _elt.setBehind(_SelectedElt.Order, _elttmp.Order);
                    if (_elttmp.Order < orderBeforeSelect) orderBeforeSelect = _elttmp.Order;
                }
            }
            else if (_SelectedElt.hasWire && _elttmp.hasWire) // on connecte un element avec un fil /mur
            {
                //     C-----        ---D
                //                   ----
                //     -----------------
                //     inter   > inter       le milieu prends le dessus , les composants se repositionnent
                PointF _pt2 = _SelectedElt.GetCenter(_DrawingTopLeft, _DrawingCoef);
                PointF _pt1 = _elttmp.GetCenter(_DrawingTopLeft, _DrawingCoef);
                _positionModif = new PointF(_pt2.X + (_pt1.X - _pt2.X) / 2, _pt2.Y + (_pt1.Y - _pt2.Y) / 2);
                // le 1er
                PointF _pt = _elttmp.GetCenterConnexion(_DrawingTopLeft, _DrawingCoef, _elttmphand);
                _elttmp.Change(new PointF(_positionModif.X - _pt.X, _positionModif.Y - _pt.Y), _elttmphand, _DrawingCoef);
                _pt = _SelectedElt.GetCenterConnexion(_DrawingTopLeft, _DrawingCoef, _SelectionHand);
                _SelectedElt.Change(new PointF(_positionModif.X - _pt.X, _positionModif.Y - _pt.Y), _SelectionHand, _DrawingCoef);
                _positionModif = new PointF(0, 0);
            }
            if (_positionModif.X != 0 || _positionModif.Y != 0)
                _SelectedElt.Change(new PointF(_positionModif.X - X, _positionModif.Y - Y), _SelectionHand, _DrawingCoef);
        }

        /// <summary>
        /// Order a cable had before selection brought it to the front. It is used to send the cable
        /// back when another element or empty space is clicked, and it is lowered when a connection
        /// reorders the cable.
        /// </summary>
        private int orderBeforeSelect;
        /// <summary>
        /// Delete is enabled whenever something is selected; front and back only for a single
        /// selection, since they act on _SelectedElt alone. Buttons are looked up by Name in
        /// toolStrip3.
        /// </summary>
        private void gestionBoutonToolStrip()
        {
            if (_SelectedElt == null)
            {
                toolStrip3.Items["toolStripButtonMoveUp"].Enabled = false;
                toolStrip3.Items["toolStripButtonMoveDown"].Enabled = false;
                toolStrip3.Items["toolStrip_Delete"].Enabled = false;
            }
            else
            {
                toolStrip3.Items["toolStrip_Delete"].Enabled = true;
                if (!_MultiSelection)
                {
                    toolStrip3.Items["toolStripButtonMoveUp"].Enabled = true;
                    toolStrip3.Items["toolStripButtonMoveDown"].Enabled = true;
                }
                else
                {
                    toolStrip3.Items["toolStripButtonMoveUp"].Enabled = false;
                    toolStrip3.Items["toolStripButtonMoveDown"].Enabled = false;
                }
            }
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        /// <summary>
        /// Removes the group, or else the single selection, from the page together with all their
        /// connections. It then re-checks connectivity while checkBoxSwitchOn is checked.
        /// </summary>
        private void Delete()
        {
            if (_MultiSelection)
            {
                foreach (cElement _elttmp in _MultiSelectedElt)
                {
                    _elt.RemoveItem(_elttmp);
                    _elt.ConnectElt.removeAllConnections(_elttmp);
                }
                _SelectedElt = null;
                isModified = true;
                DrawingZone.Invalidate();
            }
            else if (_SelectedElt != null)
            {
                _elt.RemoveItem(_SelectedElt);
                _elt.ConnectElt.removeAllConnections(_SelectedElt);
                _SelectedElt = null;
                isModified = true;
                DrawingZone.Invalidate();
            }
            if (checkBoxSwitchOn.Checked) CheckProjectValidity(false);
        }



        private void toolStripRectangle_Click(object sender, EventArgs e)
        {
            state = 3;
            DrawingZone.Cursor = GetCursor(state,0);
        }

        private void toolStripEllipse_Click(object sender, EventArgs e)
        {
            state = 4;
            DrawingZone.Cursor = GetCursor(state, 0);
        }

        /// <summary>
        /// Works like the outline colour but for the fill: the icon is redrawn from pinceau.png,
        /// and the new brush goes to all selected elements.
        /// </summary>
        private void toolStripButtonBrush_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            Image tmpimg;
            using (Image png = Image.FromFile((cServices.AppFolder + "env\\pinceau.png").Replace('\\', Path.DirectorySeparatorChar))) tmpimg = new Bitmap(png);
            using (Graphics g = Graphics.FromImage(tmpimg)) using (Pen p = new Pen(colorDialog.Color, 4)) g.DrawLine(p, 6, 32, 30, 32);
            Image old = toolStripButtonFond.Image;
            toolStripButtonFond.Image = tmpimg;
            if (old != null) old.Dispose();
            myBrush = new SolidBrush(colorDialog.Color);
            if (_SelectedElt != null)
            {
                foreach (cElement e1 in _MultiSelectedElt)
                {
                   // All selected elements get the same brush object, not a clone.
                   e1.brush = myBrush;
                }
                isModified = true;
                DrawingZone.Invalidate();
            }
        }

        /// <summary>
        /// Records the dragged item in DragNode and starts a copy drag with it.
        /// </summary>
        private void listToolsLeft_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(sender, DragDropEffects.All);
            ListViewItem nearestNode = (ListViewItem)e.Item;
            DragNode = nearestNode;
            DoDragDrop(DragNode, DragDropEffects.Copy);
        }

        /// <summary>
        /// Creates what the dragged tile stands for at the drop point: a cPicture for an STD or CUS
        /// picture, a cable for a wire article, or components with their linked articles for any
        /// other article.
        /// </summary>
        private void DrawingZone_DragDrop(object sender, DragEventArgs e)
        {
            if (DragNode != null)
            {
                if (DragNode.Name == "STD" || DragNode.Name == "CUS") // on plotte un composnat deja etabli
                {
                    cPicture c = new cPicture();
                    c.proportional = true;
                    // e.X is a screen position. Subtracting the form, panel1 and DrawingZone
                    // offsets gives DrawingZone pixels, and 40 more puts the picture's corner up
                    // and left of the cursor. Example: e.X 531 with DrawingZone.Left 131 and zero
                    // form and panel offsets gives 360, which becomes drawing x (360 + 80) / 2 =
                    // 220 at offset 80 and coef 2.
                    c.X = e.X - this.Left - panel1.Left - DrawingZone.Left - 40;
                    c.Y = e.Y - this.Top - panel1.Top - DrawingZone.Top - 40;
                    c.X = (float)(c.X + _DrawingTopLeft.X) / _DrawingCoef;
                    c.Y = (float)(c.Y + _DrawingTopLeft.Y) / _DrawingCoef;
                    c.Width = 55;
                    c.Height = 55;
                    c.pen = null;
                    if(DragNode.Name == "STD")
                    {
                        // STD pictures load from the application components folder and CUS
                        // pictures from the user's; the image key is the file name.
                        c.filepath = cServices.AppFolder + "components\\" + DragNode.ImageKey;
                    }
                    else
                    {
                        c.filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Easyconnect\\components\\" + DragNode.ImageKey;
                    }
                    _SelectedElt = c;
                    // The new picture becomes the only selection.
                    _MultiSelectedElt = new List<cElement>(); _MultiSelection = false; _MultiSelectedElt.Add(c);
                    _elt.AddItem(c);
                    c = null;
                    state = 0;
                }
                else
                {
                    // The first five characters of the tile text are the article Ref.
                    cArticle a = _artList.Items[DragNode.Text.Substring(0, 5)];
                    if (a.isWire() > 0)
                    {
                        // cable
                        if (!DrawWire) DrawWire = true;
                        // Cables use offsets of 10 and 30 instead of 40, the same ones DragOver
                        // uses.
                        float tmpX = e.X - this.Left - panel1.Left - DrawingZone.Left - 10;
                        float tmpY = e.Y - this.Top - panel1.Top - DrawingZone.Top - 30;
                        tmpX = (float)(tmpX + _DrawingTopLeft.X) / _DrawingCoef;
                        tmpY = (float)(tmpY + _DrawingTopLeft.Y) / _DrawingCoef;
                        cCable cable = PlotCable(a, tmpX, tmpY, a.NbPointCable);
                        _elt.AddItem(cable);
                        // PlotCable made the cable _SelectedElt. Its default hand is tested at the
                        // drop point for an immediate connection, using the same steps as MouseUp.
                        _SelectionHand = cable.GetdefaultHand();
                        // et on se connecte directement
                        float mx = e.X - this.Left - panel1.Left - DrawingZone.Left - 10;
                        float my = e.Y - this.Top - panel1.Top - DrawingZone.Top - 30;
                        if (_elt.ConnectElt == null) _elt.ConnectElt = new cConnectionsList();
                        cConnections _ac = _elt.getConnection(_SelectedElt, _SelectionHand, mx, my, _DrawingTopLeft, _DrawingCoef);
                        if (_ac != null) // on connecte les 2 elements
                        {
                            cElement _elttmp;
                            int _elttmphand;
                            if (_ac._E1._e == _SelectedElt)
                            {
                                _elttmp = _ac._E2._e;
                                _elttmphand = _ac._E2._hand;
                                _SelectionHand = _ac._E1._hand;
                            }
                            else
                            {
                                _elttmp = _ac._E1._e;
                                _elttmphand = _ac._E1._hand;
                                _SelectionHand = _ac._E2._hand;
                            }
                            ajustementConnexions(_elttmp, _elttmphand, mx, my);
                            _elt.ConnectElt.Add(_ac);
                        }
                        cable = null;
                    }
                    else
                    {
                        // on plotte un composant tout neuf
                        int largeur = (int)(30*_DrawingCoef);
                        // One component per piece in the pack, each 30 units further right and
                        // down.
                        for (int i = 0; i < a.NbPiecePack; i++)
                        {
                            float tmpX = e.X - this.Left - panel1.Left - DrawingZone.Left-40;
                            float tmpY = e.Y - this.Top - panel1.Top - DrawingZone.Top-40;
                            tmpX = (float)(tmpX + i * largeur + _DrawingTopLeft.X) / _DrawingCoef;
                            tmpY = (float)(tmpY + i * largeur + _DrawingTopLeft.Y) / _DrawingCoef;
                            cComposant composant = PlotComposant(a, tmpX, tmpY);
                            // When the article has linked articles, each piece opens a new pack id
                            // that its linked articles share. An article without any gets idPack
                            // -1, joins the page and becomes the only selection.
                            if (a.LinkedInPack.Count > 0) { newIdPack++; composant.idPack = newIdPack; }
                            else  { composant.idPack = -1; _SelectedElt = composant;_MultiSelectedElt = new List<cElement>();_MultiSelection = false;_MultiSelectedElt.Add(_SelectedElt);_elt.AddItem(composant);}
                            composant = null;
                            int numpack=1;
                            foreach(string _tmp in a.LinkedInPack)
                            {
                                try
                                {
                                    cArticle a2 = _artList.Items[_tmp];
                                    tmpX = e.X - this.Left - panel1.Left - DrawingZone.Left - 40;
                                    tmpY = e.Y - this.Top - panel1.Top - DrawingZone.Top - 40;
                                    tmpX = (float)(tmpX + i * largeur + _DrawingTopLeft.X) / _DrawingCoef;
                                    // Linked articles stack below their piece, one spacing per
                                    // article, so the second linked article sits 60 units lower.
                                    tmpY = (float)(tmpY + i * largeur + numpack * largeur + _DrawingTopLeft.Y) / _DrawingCoef;
                                    if (a2.isWire() > 0)
                                    {
                                        int nbpoints = a2.NbPointCable;
                                        // A linked cable with fewer than 2 points in the catalogue
                                        // gets 5.
                                        if (nbpoints < 2) nbpoints = 5;
                                        cCable cable = PlotCable(a2, tmpX, tmpY, nbpoints);
                                        cable.inPack = true;
                                        cable.idPack = newIdPack;
                                        cable.refPack = a.Ref;
                                        _elt.AddItem(cable);
                                        cable = null;
                                    }
                                    else
                                    {
                                        composant = PlotComposant(a2, tmpX, tmpY);
                                        composant.inPack = true;
                                        composant.idPack = newIdPack;
                                        composant.refPack = a.Ref;
                                        _elt.AddItem(composant);
                                        composant = null;
                                    }
                                    // A linked Ref that cannot be placed is skipped by the empty
                                    // catch. numpack does not advance, so the next article takes
                                    // its slot.
                                    numpack++;
                                }
                                catch
                                {
                                }
                            }
                        }
                        state = 0;
                    }
                }
                // In mode 1, AllumerTout runs again so new items match the rest of the page.
                if (elecMode == 1) _elt.AllumerTout();
                isModified = true;
                DrawingZone.Invalidate();
                DrawingZone.Cursor = GetCursor(state, 0);
                DragNode = null;
                setScrollBar();
            }
        }

        /// <summary>
        /// Builds a selected cable from an article, placed above all items. When neither the
        /// article nor the caller gives a point count, the cable is drawn interactively (state 5)
        /// starting from two points. Otherwise it gets that many points and state returns to 0.
        /// </summary>
        cCable PlotCable(cArticle _art,float x , float y , int nbpoints)
        {
            if (!DrawWire) DrawWire = true;
            cCable cable = new cCable();
            cable.X = x;
            cable.Y = y;
            cable.Inputs = _art.NbEntrees;
            cable.Outputs = _art.NbSorties;
            // lastPoint is set to the cable's drawing position here, not to a screen point.
            lastPoint = new PointF(cable.X, cable.Y);
            if (_art.NbPointCable == 0 && nbpoints==0)
            {
                state = 5;
                _SelectionHand += 1;
                cable.InitPoint(1); // il n y a que 2 points on fait un dessin libre du cable
            }
            else
            {
                state = 0;
                if(nbpoints == 0)
                    cable.InitPoint(_art.NbPointCable);
                else
                    cable.InitPoint(nbpoints);
            }
            cable.Long = _art.LongueurCable;
            cable.Unit = "m";
            cable.brush = new SolidBrush(Color.Honeydew);
            cable.pen = new Pen(_art.GetColor(), 2);
            _elt.UnSelect();
            // Its order equals the item count, placing it above everything already on the page,
            // and it is kept in orderBeforeSelect as its resting order.
            cable.Order = _elt.Items().Count;
            cable.Selected = true;
            _SelectedElt = cable;
            _MultiSelectedElt = new List<cElement>(); _MultiSelection = false; _MultiSelectedElt.Add(cable);
            orderBeforeSelect = cable.Order;
            cable.Ref = _art.Ref;
            cable.ImgPath = cServices.AppFolder + "images\\" + _art.Image;
            return cable;
        }

        /// <summary>
        /// Builds a cComposant from a catalogue article at drawing position x, y without adding it
        /// to a page. Width is 55 units times CoefTaille and height follows CoefHeight, so
        /// CoefTaille 1.5 gives 82.5 wide. One input and no output makes a single wire; one input
        /// and one output a double wire with an output hand; anything else has no wire and turns
        /// cable display back on.
        /// </summary>
        cComposant PlotComposant(cArticle _art, float x, float y)
        {
            cComposant composant = new cComposant();
            composant.X = x;
            composant.Y = y;
            composant.longueurmax = composant.longueurmax * _art.CoefTaille;
            composant.proportional = true;
            composant.pen = null;
            composant.AllowResize = true;
            composant.Ref = _art.Ref;
            composant.ImgPath = cServices.AppFolder + "images\\" + _art.Image;
			composant.ImgPathDessin = cServices.AppFolder + "images\\" + _art.ImageDessin;
			// The alternate image path is the article image name prefixed with O, in the images
			// folder.
			composant.ImgPathAllume = cServices.AppFolder + "images\\O" + _art.Image;
            composant.ChargeImage();
            composant.Inputs = _art.NbEntrees;
            composant.Outputs = _art.NbSorties;
            composant.Width = (float)(55 * _art.CoefTaille);
            composant.Height = composant.Width * composant.CoefHeight;
            if (_art.NbEntrees == 1 && _art.NbSorties == 0)
            {
                // fil simple
                composant.hasWire = true;
                composant.hasWireOutput = false;
                composant.InitWire();
            }
            else if (_art.NbEntrees == 1 && _art.NbSorties == 1)
            {
                // fil double
                composant.hasWire = true;
                composant.hasWireOutput = true;
                composant.InitWire();
            }
            else
            {
                composant.hasWire = false;
                composant.hasWireOutput = false;
                DrawWire = true;
            }
            return composant;
        }
        
    

        /// <summary>
        /// Any drag entering the canvas is accepted as a copy.
        /// </summary>
        private void DrawingZone_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Clears the form to black and draws the banner: the left image at its own size and the
        /// right image stretched over the remaining width. Both files are read from env on every
        /// paint.
        /// </summary>
        private void DrawBannerTop(Graphics graphic)
        {
            // image de fond supérieure ( Barre de Titre/Bouton )
            graphic.Clear(Color.Black);
            int y=0;
            using (System.Drawing.Image background = System.Drawing.Image.FromFile((cServices.AppFolder + "env\\bannertopleft.jpg").Replace('\\', Path.DirectorySeparatorChar)))
            {
                graphic.DrawImageUnscaled(background, new Point(0,y));
                Image banner= System.Drawing.Image.FromFile((cServices.AppFolder + "env\\bannertopright.jpg").Replace('\\', Path.DirectorySeparatorChar));
                // Example: a 1169 px form and a 400 px left image give a right image 769 px wide,
                // starting at x 400.
                graphic.DrawImage(banner, background. 
                    Width , y , Width - background.Width , banner.Height);
                banner.Dispose();
            }
        }

        /// <summary>
        /// Draws the same banner from the form's Paint event.
        /// </summary>
        private void FormDesigner_Paint(object sender, PaintEventArgs e)
        {
            DrawBannerTop(e.Graphics);
        }

        /// <summary>
        /// Scroll ranges are recomputed once a user resize ends; Resize only repaints.
        /// </summary>
        private void FormDesigner_ResizeEnd(object sender, EventArgs e)
        {
            setScrollBar();
        }

        /// <summary>
        /// Repaints the form and the canvas on every size change.
        /// </summary>
        private void FormDesigner_Resize(object sender, EventArgs e)
        {
            Invalidate();
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// Starts a drag from a catalogue tile, except the NEW tile. For an article tile it builds
        /// _EltDrag, a cable or component at 0,0 with the article's inputs, outputs, colour and
        /// Ref, so DragOver can preview connections.
        /// </summary>
        private void listElements_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem nearestNode = (ListViewItem)e.Item;
            if (nearestNode.ImageKey != "NEW")
            {
                DragNode = nearestNode;
                _EltDrag = null;
                // Picture tiles have empty text and leave _EltDrag null.
                if (DragNode.Text != "")
                {
                    cArticle a = _artList.Items[DragNode.Text.Substring(0, 5)];
                    if (a.isWire() > 0)
                    {
                        if (!DrawWire) DrawWire = true;
                        cCable cable = new cCable();
                        cable.X = 0;
                        cable.Y = 0;
                        cable.Inputs = a.NbEntrees;
                        cable.Outputs = a.NbSorties;
                        cable.brush = new SolidBrush(Color.Honeydew);
                        cable.pen = new Pen(a.GetColor(), 2);
                        cable.Ref = DragNode.Text.Substring(0, 5);
                        _EltDrag = cable;
                        cable = null;
                    }
                    else
                    {
                        cComposant composant = new cComposant();
                        composant.X = 0;
                        composant.Y = 0;
                        composant.Inputs = a.NbEntrees;
                        composant.Outputs = a.NbSorties;
                        composant.brush = new SolidBrush(Color.Honeydew);
                        composant.pen = new Pen(a.GetColor(), 2);
                        composant.Ref = DragNode.Text.Substring(0, 5);
                        _EltDrag = composant;
                        composant = null;
                    }
                }
                DoDragDrop(DragNode, DragDropEffects.All);
            }
        }

        /// <summary>
        /// Sets the outline width from the menu item's Tag and applies it to all selected elements;
        /// size 0 removes the pen. The new Pen keeps the current colour, or black when there was
        /// none.
        /// </summary>
        private void toolStripPenSize_Click(object sender, EventArgs e)
        {
            // The drop-down button is also wired to this handler. It is not a ToolStripMenuItem,
            // so the cast gives null and nothing changes.
            ToolStripMenuItem toolstripsenderitem = sender as ToolStripMenuItem;
            if (toolstripsenderitem != null)
            {
                if (toolstripsenderitem.Tag.ToString() == "0") // on ne trace plus
                {
                    myPen = null;
                }
                else
                {
                    if (myPen != null)
                    {
                        myPen = new Pen(myPen.Color);
                        myPen.Width = int.Parse(toolstripsenderitem.Tag.ToString());
                    }
                    else
                    {
                        myPen = new Pen(Color.Black);
                        myPen.Width = int.Parse(toolstripsenderitem.Tag.ToString());
                    }
                }
                if (_SelectedElt != null)
                {
                    foreach (cElement el in _MultiSelectedElt)
                    {
                        // Each selected element gets its own copy of myPen.
                        el.pen = (Pen)myPen?.Clone();
                    }
                    isModified = true;
                    DrawingZone.Invalidate();
                }
            }
        }

        /// <summary>
        /// Brings the selection to the front and makes that its resting order, so deselecting a
        /// cable does not send it back.
        /// </summary>
        private void toolStripButtonFront_Click(object sender, EventArgs e)
        {
            if (_SelectedElt != null)
            {
                _elt.SetFront(_SelectedElt.Order);
                orderBeforeSelect = _SelectedElt.Order;
                isModified = true;
                DrawingZone.Invalidate();
            }
        }

        /// <summary>
        /// Sends the selection to the back and makes that its resting order.
        /// </summary>
        private void toolStripButtonBack_Click(object sender, EventArgs e)
        {
            if (_SelectedElt != null)
            {
                _elt.SetBack(_SelectedElt.Order);
                orderBeforeSelect = _SelectedElt.Order;
                isModified = true;
                DrawingZone.Invalidate();
            }
        }

        /// <summary>
        /// Adds a picture file at drawing 10,10 at its natural pixel size, framed with the current
        /// pen and with no fill; it is not selected. Load errors are shown in a message box.
        /// </summary>
        private void toolStripButtonAddPicture_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog fd = new OpenFileDialog())
                {
                    fd.InitialDirectory = cServices.AppFolder + "samples";
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        using (System.Drawing.Image img = System.Drawing.Image.FromFile(fd.FileName))
                        {
                            cPicture pic = new cPicture();
                            pic.filepath = fd.FileName;
                            pic.X = 10;
                            pic.Y = 10;
                            pic.Width = img.Width;
                            pic.Height = img.Height;
                            pic.brush = null;
                            if (myPen != null) pic.pen = (Pen)myPen.Clone();
                            _elt.AddItem(pic);
                            DrawingZone.Invalidate();
                            setScrollBar();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }	
        }

        /// <summary>
        /// Zooms in by a fixed 0.2 step. The offset grows by a tenth of the canvas on each axis,
        /// which keeps the centre fixed when starting from coef 1 at the origin: an 828x535 canvas
        /// shifts by (82.8, 53.5).
        /// </summary>
        private void toolStripButtonZoomP_Click(object sender, EventArgs e)
        {
            _DrawingCoef = _DrawingCoef + 0.2f;
            _DrawingTopLeft = new PointF(_DrawingTopLeft.X + DrawingZone.Width * 0.2f / 2, _DrawingTopLeft.Y+ DrawingZone.Height * 0.2f / 2);
            setScrollBar();
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// Zooms out by 0.2 with a floor of 0.1, shifting the offset back by a tenth of the canvas.
        /// </summary>
        private void toolStripButtonZoomM_Click(object sender, EventArgs e)
        {
            _DrawingCoef = _DrawingCoef - 0.2f;
            if (_DrawingCoef < 0.1) _DrawingCoef = 0.1f;
            _DrawingTopLeft = new PointF(_DrawingTopLeft.X - DrawingZone.Width * 0.2f / 2, _DrawingTopLeft.Y - DrawingZone.Height * 0.2f / 2);
            setScrollBar();
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// Switches to the panning tool.
        /// </summary>
        private void toolStripButtonMove_Click(object sender, EventArgs e)
        {
            state = 99;
            DrawingZone.Cursor = GetCursor(state, 0);
        }

        /// <summary>
        /// Scroll values are integers, so moving the bar sets the offset to whole pixels.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            _DrawingTopLeft.X = hScrollBar1.Value;
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// Scroll ranges go from 0 to the project size minus the visible part, in pixels at the
        /// current scale like _DrawingTopLeft. Setting Value raises ValueChanged, which copies the
        /// integer value into _DrawingTopLeft.
        /// When a value is out of range, the catch sets it to 0 and the view jumps to the origin.
        /// </summary>
        private void setScrollBar()
        {
            if (_elt != null)
            {
                RectangleF r = _elt.GetRectangleProjet();
                // Example: a project 2000 units wide at coef 1 on an 828 px canvas gives a maximum
                // of 1172; when the project fits, the range is 0.
                if (r.Width * _DrawingCoef > DrawingZone.Width) hScrollBar1.Maximum = (int)(r.Width * _DrawingCoef - DrawingZone.Width);
                else hScrollBar1.Maximum = 0;
                hScrollBar1.Minimum = 0;
                try
                {
                    hScrollBar1.Value = (int)(_DrawingTopLeft.X);
                }
                catch
                {
                    hScrollBar1.Value = 0;
                }
                if (r.Height * _DrawingCoef > DrawingZone.Height) vScrollBar1.Maximum = (int)(r.Height * _DrawingCoef - DrawingZone.Height);
                else vScrollBar1.Maximum = 0;
                vScrollBar1.Minimum = 0;
                try
                {
                    vScrollBar1.Value = (int)(_DrawingTopLeft.Y);
                }
                catch
                {
                    vScrollBar1.Value = 0;
                }
            }
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            _DrawingTopLeft.Y = vScrollBar1.Value;
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// In state 5, a double-click finishes the cable without its trailing point and clears
        /// selection and highlights. Otherwise it opens the editor for the selection: FormDesignArt
        /// for a component or cable, FormText for a text.
        /// </summary>
        private void DrawingZone_DoubleClick(object sender, EventArgs e)
        {
            if (state == 5)
            {
                // en fait c'etait un double-clic
                if (_SelectedElt.GetType() == typeof(cCable))
                {
                    cCable tmpc = (cCable)_SelectedElt;
                    if (tmpc.GetPoints().Count > 1) tmpc.GetPoints().RemoveAt(tmpc.GetPoints().Count - 1);
                }
                state = 0;
                _elt.UnSelect();
                _elt.UnHighlight();
                _SelectedElt = null;
                DrawingZone.Invalidate();
                return;
            }
            if (_SelectedElt != null)
            {
                if (_SelectedElt.GetType() == typeof(cComposant))
                {
                    cComposant tmpc = (cComposant)_SelectedElt;
                    cArticle tmpa = new cArticle();
                    // The article is taken from _artList by the element's Ref.
                    tmpa=_artList.Items[tmpc.Ref];
                    FormDesignArt fda = new FormDesignArt();
                    fda._artlist = _artList;
                    fda._optionRef = tmpc.RefOption;
                    fda.LoadArticle(tmpa);
                    fda.ShowDialog(this);
                    if (fda.Ok)
                    {
                        // Only components store the dialog's option and colour; for a cable, the
                        // dialog result only triggers a repaint.
                        tmpc.RefOption = fda._optionRef;
                        tmpc.Couleur = fda._optionCouleur;
                        isModified = true;
                        DrawingZone.Invalidate();
                    }
                    fda.Close();
                    fda.Dispose();
                }
                else if (_SelectedElt.GetType() == typeof(cCable))
                {
                    cCable tmpc = (cCable)_SelectedElt;
                    cArticle tmpa = new cArticle();
                    tmpa = _artList.Items[tmpc.Ref];
                    FormDesignArt fda = new FormDesignArt();
                    fda._artlist = _artList;
                    fda._optionRef ="";
                    fda.LoadArticle(tmpa);
                    fda.ShowDialog(this);
                    if (fda.Ok)
                    {
                        DrawingZone.Invalidate();
                    }
                    fda.Close();
                    fda.Dispose();
                }
                else if (_SelectedElt.GetType() == typeof(cTexte))
                {
                    cTexte tmpc = (cTexte)_SelectedElt;
                    FormText fdt = new FormText();
                    fdt.text = tmpc.text;
                    fdt.font = tmpc.font;
                    fdt.fontcolor = tmpc.fontcolor;
                    fdt.alignement = tmpc.alignement;
                    fdt.ShowDialog(this);
                    if (fdt.ok)
                    {
                        tmpc.text = fdt.text;
                        tmpc.font = fdt.font;
                        tmpc.fontcolor = fdt.fontcolor;
                        tmpc.alignement = fdt.alignement;
                        isModified = true;
                        DrawingZone.Invalidate();
                    }
                    fdt.Close();
                    fdt.Dispose();
                }
            }
        }

        private void toolStripButtonStraitLine_Click(object sender, EventArgs e)
        {
            state = 2;
            DrawingZone.Cursor = GetCursor(state, 0);
        }

        /// <summary>
        /// The page name typed in the combo and the current page are stored before all pages and
        /// the catalogue go to FormDevis.
        /// </summary>
        private void toolStripButtonPanier_Click(object sender, EventArgs e)
        {
            FormDevis fd = new FormDevis();
            _elt.tabname = toolPages.Text;
            _tabelt[_tabcurrent]=_elt;
            fd._tabelt = _tabelt;
            fd._artlist = _artList;
            fd.ShowDialog();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            Save("");
        }

        /// <summary>
        /// Writes all pages to _filename, asking for a path when it is empty or null. Returns false
        /// when the dialog is cancelled, which makes checkSaved cancel the pending close or open.
        /// </summary>
        private bool Save(string _filename)
        {
            bool ok = true;
            if (_filename == "" || _filename == null)
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.Filter = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE38") + "|*.pec";
                fd.ShowDialog();
                _filename = fd.FileName;
            }
            if (_filename != "")
            {   
                this.Cursor = Cursors.WaitCursor;
                // _tabelt is updated with the current page before writing.
                _tabelt[_tabcurrent] = _elt;
                cBase.SaveProjet(ref _tabelt, _filename);
                _projectFileName = _filename;
                isModified = false;
                this.Cursor = Cursors.Default;
            }
            else ok = false;
            return ok;
        }

        /// <summary>
        /// Asks about saving pending changes first; a cancelled dialog opens nothing.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            if(checkSaved())
            {
                OpenFileDialog fd = new OpenFileDialog();
                fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Easyconnect\\Projects";
                fd.Filter = Program.lang.GetLabel("FORMDESIGNER.TOOLSTRIPBUTTONOPEN1") + "|*.pec";
                fd.ShowDialog();
                if (fd.FileName != "" ) OpenProject(fd.FileName);
            }
        }

		/// <summary>
		/// Loads all pages from f and recomputes each page's inputs and outputs against the
		/// catalogue. It guarantees at least one page and names unnamed pages by position. The
		/// first page becomes current, and newIdPack continues from the highest pack id found.
		/// </summary>
		public void OpenProject(String f)
		{
            this.Cursor = Cursors.WaitCursor;
			_projectFileName = f;
			_tabelt = cBase.OpenProjet(_projectFileName, cServices.AppFolder);
            foreach (cElementsList tmpel in _tabelt)
            {
                tmpel.chargeInputOutputs(ref _artList);
                tmpel.ConsoES();
            }
            // A file with no pages still opens with one empty page.
            if (_tabelt.Count == 0) _tabelt.Add(new cElementsList(Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " 1"));
            toolPages.Items.Clear();
            int i = 0;
            foreach (cElementsList tmpitem in _tabelt)
            {
                i++;
                // An unnamed third page gets the page label followed by 3.
                if (tmpitem.tabname == null) tmpitem.tabname = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " " + i;
                toolPages.Items.Add(tmpitem.tabname);
            }
            _tabcurrent = 0;
            _elt = _tabelt[_tabcurrent];
            // Set after _tabcurrent and _elt, because the index change writes _elt back into
            // _tabelt[_tabcurrent].
            toolPages.SelectedIndex=_tabcurrent;
            // Pack ids must stay unique over all the pages.
            newIdPack = 0;
            foreach (cElementsList tmpel in _tabelt) newIdPack = Math.Max(newIdPack, tmpel.GetMaxIdPack());
			isModified = false;
			DrawingZone.Invalidate();
            this.Cursor = Cursors.Default;
		}

        /// <summary>
        /// Prints the current page on one sheet; the PrintPage handler is attached only after the
        /// dialog is confirmed.
        /// </summary>
        public void PrintProjet()
        {
            PrintDocument pd = new PrintDocument();

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = pd;

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                pd.Print();
            }
        }

        /// <summary>
        /// Fits the page into the margins by changing the view for one pass and restoring it
        /// afterwards. The bounding box of all elements' X, Y, Width and Height sets the scale, by
        /// width first and then by height if the result is too tall.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            PointF old_DrawingTopLeft = _DrawingTopLeft;
            float old_DrawingCoef = _DrawingCoef;
            float Left = 10000000000000;
            float Right = -10000000000000;
            float Top = 10000000000000;
            float Bottom = -10000000000000;

            foreach (cElement _tmp in _elt.Items())
            {
                if (_tmp.X < Left) Left = _tmp.X;
                if (_tmp.X + _tmp.Width > Right) Right = _tmp.X + _tmp.Width;
                if (_tmp.Y < Top) Top = _tmp.Y;
                if (_tmp.Y + _tmp.Height > Bottom) Bottom = _tmp.Y + _tmp.Height;
            }
            // Example: elements spanning 1000 by 500 units in 650 by 900 margins give coef 0.65;
            // the height, 325, fits, so that coef is kept.
            _DrawingCoef = (float)(e.MarginBounds.Width) / (Right - Left);
            if ((Bottom - Top) * _DrawingCoef > e.MarginBounds.Height)
            {
                _DrawingCoef = (float)(e.MarginBounds.Height) / (Bottom - Top);
            }
            // The offset puts the box's top-left corner on the margin corner: with Left and Top 0
            // and margins at (100, 100), it is (-100, -100).
            _DrawingTopLeft = new PointF(Left * _DrawingCoef - e.MarginBounds.Left, Top * _DrawingCoef - e.MarginBounds.Top);
            Graphics graph = e.Graphics;
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Elements are unselected so no handles print, and they stay unselected after
            // printing.
            _elt.UnSelect();
            TraceElements(ref graph);
            _DrawingTopLeft = old_DrawingTopLeft;
            _DrawingCoef = old_DrawingCoef;
        }

        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            PrintProjet();
        }

        /// <summary>
        /// Closing is cancelled when checkSaved reports a cancel or a failed save.
        /// </summary>
        private void FormDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(!checkSaved())
            {
                e.Cancel=true;
            }
        }

        /// <summary>
        /// Returns true when the current project may be discarded: nothing was modified, the user
        /// chose No, or the save succeeded. Yes saves to the current file, asking for one if
        /// unnamed; Cancel or a cancelled save returns false.
        /// </summary>
        private bool checkSaved()
        {
            bool tmpcancel= false;
            if (isModified)
            {
                DialogResult res = MessageBox.Show(Program.lang.GetLabel("FORMDESIGNER.CHECKSAVED1")+Environment.NewLine+Program.lang.GetLabel("FORMDESIGNER.CHECKSAVED2"), Program.lang.GetLabel("FORMDESIGNER.CHECKSAVED3"), MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    if (!Save(_projectFileName)) tmpcancel = true;
                }
                else if (res == DialogResult.Cancel)
                {
                    tmpcancel = true;
                }
            }
            return !tmpcancel;
        }

        /// <summary>
        /// Once checkSaved allows it, replaces all pages with one empty page and forgets the file
        /// name, so the next save asks for a path.
        /// </summary>
        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {   
            if (checkSaved())
            {
                _tabelt.Clear();
                _elt = new cElementsList();
                _elt.tabname = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " 1";
                _tabelt.Add(_elt);
                toolPages.Items.Clear();
                toolPages.Items.Add(Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " 1");
                _tabcurrent = 0;
                // _tabcurrent and _elt are set first, since the index change writes _elt back into
                // _tabelt.
                toolPages.SelectedIndex = 0;
                _SelectedElt = null;
                _MultiSelectedElt = new List<cElement>();
                isModified = false;
                _projectFileName = "";
                DrawingZone.Invalidate();
            }
        }

        /// <summary>
        /// Ctrl+S and Ctrl+P work everywhere; the other shortcuts work only while _focusDansDrawing
        /// is set.
        /// </summary>
        private void FormDesigner_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.S) // ctrl+S save'
            {
                Save(_projectFileName);
            }
            else if (e.Control == true && e.KeyCode == Keys.P) // ctrl+P print
            {
                PrintProjet();
            }
            if (_focusDansDrawing)
            {
                if (e.KeyValue == 46) // touche Suppr
                {
                    if (state == 0)
                    {
                        Delete();
                    }
                }
                else if (e.Control == true && e.KeyCode == Keys.A) // ctrl+A pour tout selectionner
                {
                    _elt.SelectAll();
                    // Ctrl+A makes the page's item list the group, with its first element as
                    // _SelectedElt, or null on an empty page.
                    _MultiSelectedElt = _elt.Items();
                    _MultiSelection = true;
                    _SelectedElt = _MultiSelectedElt.Count > 0 ? _MultiSelectedElt[0] : null;
                    state = 0;
                    DrawingZone.Invalidate();
                }
                else if (e.Control == true && e.KeyCode == Keys.C) // ctrl+C pour copier
                {
                    _CopyElt = new List<cElement>();
                    foreach (cElement _tmp in _MultiSelectedElt)
                    {
                        // Copies are deep clones, wires included, with their used input and output
                        // counts reset to 0.
                        cElement _TMP = (cElement)_tmp.Clone();
                        if (_TMP.GetType() == typeof(cComposant)) ((cComposant)_TMP).CloneWire(); // clonnage des proprietes des fils si c'en est un
                        _TMP.InputsUsed = 0;_TMP.OutputsUsed = 0;
                        _CopyElt.Add(_TMP);
                    }
                }
                else if (e.Control == true && e.KeyCode == Keys.V) // ctrl+V pour coller
                {
                    if (_CopyElt != null)
                    {
                        _elt.UnSelect();
                        _MultiSelection = false;
                        _MultiSelectedElt = null;
                        _MultiSelectedElt = new List<cElement>();
                        foreach (cElement _tmp in _CopyElt)
                        {
                            // A cable is moved by shifting each of its points 10 units; other
                            // elements by shifting X and Y.
                            if (_tmp.GetType() == typeof(cCable)) // decalage des points si c'est un cable
                            {
                                List<PointF> plt = new List<PointF>();
                                for (int i = 0; i < ((cCable)_tmp).GetNbPoints(); i++)
                                {
                                    PointF ptf = new PointF(((cCable)_tmp).GetPoints()[i].X + 10, ((cCable)_tmp).GetPoints()[i].Y + 10);
                                    plt.Add(ptf);
                                }
                                ((cCable)_tmp).SetPoints(plt);
                            }
                            else
                            {
                                // on decale un peu
                                _tmp.X = _tmp.X + 10;_tmp.Y = _tmp.Y + 10;
                            }
                            _tmp.Selected=true;
                            _elt.AddItem(_tmp);
                            _MultiSelectedElt.Add(_tmp);
                            _SelectedElt = _tmp;
                        }
                        // The clipboard is replaced by clones of what was pasted, so each paste
                        // lands 10 units further: an element at (100, 100) pastes at (110, 110),
                        // then (120, 120).
                        _CopyElt = new List<cElement>();
                        foreach (cElement _tmp in _MultiSelectedElt)
                        {
                            cElement _TMP = (cElement)_tmp.Clone();
                            if (_TMP.GetType()==typeof(cComposant)) ((cComposant)_TMP).CloneWire(); // clonnage des proprietes des fils si c'en est un
                            _CopyElt.Add(_TMP);
                        }
                        state = 0;
                        isModified = true;
                        DrawingZone.Invalidate();
                    }
                }
                else if (e.KeyValue == 27) // touche ESC
                {
                    // Escape cancels a cable being drawn by dropping its trailing point, returns
                    // to the select tool and clears the selection.
                    if (_SelectedElt != null && _SelectedElt.GetType() == typeof(cCable) && state == 5)
                    {
                        cCable tmpc = (cCable)_SelectedElt;
                        if (tmpc.GetPoints().Count > 1) tmpc.GetPoints().RemoveAt(tmpc.GetPoints().Count - 1);
                    }
                    state = 0;
                    _elt.UnSelect();
                    _SelectedElt = null;
                    DrawingZone.Invalidate();
                }
            }
               
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            FormAboutBox a = new FormAboutBox();
            a.ShowDialog();
        }

        /// <summary>
        /// The arrow keys move the selection (FormDesigner_KeyDown) rather than the focus between
        /// the buttons.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (_focusDansDrawing && (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Down)) return false;
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Arrow keys move the selection one screen pixel as a body drag (hand 0) through
        /// DeplacerSelection. The key press is suppressed so it does not reach other controls.
        /// </summary>
        private void FormDesigner_KeyDown(object sender, KeyEventArgs e)
        {
            if (_focusDansDrawing)
            {
                int x = 0, y = 0;
                bool ok = false;
                // Codes 37 to 40 are the Left, Up, Right and Down arrow keys.
                switch (e.KeyValue)
                {
                    case 37:
                        x = -1;
                        ok = true;
                        break;
                    case 38:
                        y = -1;
                        ok = true;
                        break;
                    case 39:
                        x = 1;
                        ok = true;
                        break;
                    case 40:
                        y = 1;
                        ok = true;
                        break;
                }
                PointF _off = new PointF(x, y);
                if (_SelectedElt != null & ok == true)
                {
                    _SelectionHand = 0;
                    DeplacerSelection(_off, 0);
                    DrawingZone.Invalidate();
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Opens the address stored under urlwww in the application settings.
        /// </summary>
        private void buttonWWW_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ConfigurationManager.AppSettings["urlwww"]);
        }

        /// <summary>
        /// Opens the address stored under urlconcept in the application settings.
        /// </summary>
        private void buttonConcept_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ConfigurationManager.AppSettings["urlconcept"]);
        }



        /// <summary>
        /// Opens Program.config.urlVideo2; if it cannot be started, the error is shown in a message
        /// box.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.config.urlVideo2);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error:" + exp.Message);
            }
        }

        /*MODIF LANGUE*/
        private void appliqueLangue()
        {

            // Applies the current language's texts to tooltips and labels. The title picture boxes
            // are repainted because their Paint handlers draw their titles from the same labels.
            toolStripButtonNew.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE1");
            toolStripButtonOpen.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE2");
            toolStripButtonSave.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE3");
            toolStripButtonPanier.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE4");
            toolStripButtonPrint.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE5");
            toolStripButtonSelect.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE6");
            toolStrip_Delete.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE7");
            toolStripButtonMoveUp.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE8");
            toolStripButtonMoveDown.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE9");
            toolStripButtonPhoto.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE10");
            toolStripButton_Rect.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE11");
            toolStripButtonEllipse.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE12");
            toolStripButtonStraightLine.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE13");
            toolStripButtonLine.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE14");
            toolStripButtonPenSize.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE15");
            toolStripButtonPen.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE16");
            toolStripButtonFond.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE17");
            toolStripButton16.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE18");
            toolStripButton17.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE19");
            toolStripButton_Move.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE20");
            toolStripButton12.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE37");
            checkBoxSwitchOn.Text = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE29");
            buttonCheckConnexions.Text = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE31");
            checkBoxWire.Text = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE31");
            toolPagePrev.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE32");
            toolPageNext.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE33");
            toolPageNew.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE34");
            toolPageDel.ToolTipText = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE35");
            bt_Video2.Text = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE36");
            bt_Video1.Text = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE39");
            bt_Tuto.Text = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE40");

            Invalidate();
            pictureBox2.Invalidate();
            pictureBox4.Invalidate();
            pictureBox5.Invalidate();
            pictureBox6.Invalidate();

        }

        private void toolStripButtonOn_Click(object sender, EventArgs e)
        {
        }

        private void DrawingZone_Click(object sender, EventArgs e)
        {
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Adds an empty page named with the page label and the new count, then selects it; the
        /// selection stores the current page and switches to the new one.
        /// </summary>
        private void toolNewPage_Click(object sender, EventArgs e)
        {
            string name=Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " " + (_tabelt.Count + 1);
            _tabelt.Add(new cElementsList(name));
            toolPages.Items.Add(name);
            toolPages.SelectedIndex = toolPages.Items.Count - 1;
            isModified = true;
        }

        /// <summary>
        /// The page being left is stored before switching. _SelectedElt and _MultiSelectedElt are
        /// cleared because they belong to the old page.
        /// </summary>
        private void toolPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolPages.SelectedIndex >= 0 && toolPages.SelectedIndex < _tabelt.Count)
            {
                _tabelt[_tabcurrent] = _elt;
                _tabcurrent = toolPages.SelectedIndex;
                _elt = _tabelt[_tabcurrent];
                _SelectedElt = null;
                _MultiSelectedElt = new List<cElement>();
                DrawingZone.Select();
                DrawingZone.Invalidate();
            }
        }

        /// <summary>
        /// Enter renames the current page in both the combo and its element list; blank names are
        /// ignored.
        /// </summary>
        private void toolPages_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && _tabcurrent >= 0 && toolPages.Text.Trim() != "") // on valide par retour chariot
            {
                toolPages.Items[_tabcurrent] = toolPages.Text;
                _tabelt[_tabcurrent].tabname = toolPages.Text;
                isModified = true;
            }
            
        }

        /// <summary>
        /// After confirmation, removes the current page. If no page remains, a new empty page 1 is
        /// added. The index is clamped to the last page before _elt is switched and the combo is
        /// reselected.
        /// </summary>
        private void toolDeletePage_Click(object sender, EventArgs e)
        {
            DialogResult res=MessageBox.Show(Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE28"), "Easy Connect Designer", MessageBoxButtons.YesNoCancel);
            if (res == DialogResult.Yes)
            {
                _tabelt.RemoveAt(_tabcurrent);
                toolPages.Items.RemoveAt(_tabcurrent);
                if (_tabelt.Count == 0) { _tabelt.Add(new cElementsList(Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " 1")); toolPages.Items.Add(Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " 1"); }
                if (_tabcurrent >= _tabelt.Count) _tabcurrent = _tabelt.Count - 1;
                _elt = _tabelt[_tabcurrent];
                toolPages.SelectedIndex = _tabcurrent;
                isModified = true;
            }
        }

        /// <summary>
        /// Switches to the text tool.
        /// </summary>
        private void toolStripButtonText_Click(object sender, EventArgs e)
        {
            state = 6;
            DrawingZone.Cursor = GetCursor(state, 0);
        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        // The current page is _tabcurrent: typing a page name in the box clears SelectedIndex.
        private void toolPageNext_Click(object sender, EventArgs e)
        {
            if (_tabcurrent < toolPages.Items.Count - 1) toolPages.SelectedIndex = _tabcurrent + 1;
        }

        private void toolPagePrev_Click(object sender, EventArgs e)
        {
            if (_tabcurrent > 0) toolPages.SelectedIndex = _tabcurrent - 1;
        }

        /// <summary>
        /// Opens Program.config.urlVideo2, showing any start failure.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.config.urlVideo2);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error:" + exp.Message);
            }
        }

        /// <summary>
        /// Shows FormParam. When it returns an update file, that path goes to Program.updatefile
        /// and the form is closed. Then the language, the price list when a user is set, the
        /// catalogue, the family 0 tiles and the header layout are reloaded.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                FormParam a = new FormParam();
                a.ShowDialog();
                if (a.updatefile != "")
                {
                    Program.updatefile = a.updatefile;
                    this.Close();
                }
                Cursor.Current = Cursors.WaitCursor;
                appliqueLangue();
                if(Program.user!=null)
                {
                    Program.user.LoadTarifs(cServices.AppFolder + "Easyconnect//tarifs.csv");
                }
                
                LoadListsElt();
                ChargeListElement(0);
                Format_Buttons_Header();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error : " + ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Hover borders: UnselectButtons clears the other header buttons first, so only one is
        /// outlined.
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            UnselectButtons();
            button1.FlatAppearance.BorderSize = 1;
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            button1.FlatAppearance.BorderSize = 0;
        }

        private void buttonHelp_MouseEnter(object sender, EventArgs e)
        {
            btimg_Video2.FlatAppearance.BorderSize = 1;
        }

        private void buttonHelp_MouseLeave(object sender, EventArgs e)
        {
            btimg_Video2.FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Each family button shows one listItems family.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ChargeListElement(0);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ChargeListElement(1);
        }

        /// <summary>
        /// Draws the family panel title centred, 10 px below the top.
        /// </summary>
        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Font font = new System.Drawing.Font("Arial", 12, FontStyle.Regular);
            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment=StringAlignment.Center;
            e.Graphics.DrawString(Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE24"), font, drawBrush, new Rectangle(0, 10, pictureBox2.Width, pictureBox2.Height), drawFormat);
            font.Dispose(); drawBrush.Dispose(); drawFormat.Dispose();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            ChargeListElement(2);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            ChargeListElement(3);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            ChargeListElement(4);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            ChargeListElement(5);
        }

        private void toolStrip3_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void pictureBox4_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Font font = new System.Drawing.Font("Arial", 12, FontStyle.Regular);
            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment=StringAlignment.Center;
            e.Graphics.DrawString(Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE25"), font, drawBrush, new Rectangle(0, 10, ((PictureBox)sender).Width, ((PictureBox)sender).Height), drawFormat);
        }

        private void pictureBox5_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Font font = new System.Drawing.Font("Arial", 12, FontStyle.Regular);
            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment=StringAlignment.Center;
            e.Graphics.DrawString(Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE26"), font, drawBrush, new Rectangle(0, 10, ((PictureBox)sender).Width, ((PictureBox)sender).Height), drawFormat);
        }

        private void pictureBox6_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Font font = new System.Drawing.Font("Arial", 12, FontStyle.Regular);
            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment=StringAlignment.Center;
            e.Graphics.DrawString(Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE27"), font, drawBrush, new Rectangle(0, 10, ((PictureBox)sender).Width, ((PictureBox)sender).Height), drawFormat);
        }

        /// <summary>
        /// Centres panelPages in the space left between the side panels: a 1169 px bar with 130 and
        /// 192 px panels puts it at 423.
        /// </summary>
        private void panelBas_Resize(object sender, EventArgs e)
        {
            panelPages.Left = (panelBas.Width - panelLeftTools.Width - panelRightBar.Width) / 2;
        }

        /// <summary>
        /// Draws two lights a third of the box height. The left one is filled green when the last
        /// check passed and the right one red when it failed; both are outlined in gray. A 30 px
        /// box gives 10 px lights at x 1 and x 15.
        /// </summary>
        private void pictureBoxStatutsConnexions_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r1 = new Rectangle(1, ((PictureBox)sender).Height/3, ((PictureBox)sender).Height/3, ((PictureBox)sender).Height/3);
            Rectangle r2 = new Rectangle(5+((PictureBox)sender).Height / 3, ((PictureBox)sender).Height/3, ((PictureBox)sender).Height/3, ((PictureBox)sender).Height/3);
            Brush bGreen = new SolidBrush(Color.Green);
            Brush bRed = new SolidBrush(Color.Red);
            Pen p1 = new Pen(new SolidBrush(Color.Gray));
            // on affiche le bon voyant
            if (_checkConnectivity) e.Graphics.FillEllipse(bGreen, r1);
            if (!_checkConnectivity) e.Graphics.FillEllipse(bRed, r2);
            // dans les 2 cas on affiche l'autre en gris
            e.Graphics.DrawEllipse(p1, r1);
            e.Graphics.DrawEllipse(p1, r2);
        }

        /// <summary>
        /// Runs the check by ticking checkBoxWire, whose handler does the work.
        /// </summary>
        private void buttonCheckConnexions_Click(object sender, EventArgs e)
        {
            checkBoxWire.Checked = true;
        }

        /// <summary>
        /// Runs a full check of the current page: wires are shown, selection is cleared, and
        /// CheckProjectValidity highlights the element named in the result and shows its message.
        /// </summary>
        private void ControleInstallation()
        {
            // The page slot is filled with _elt if it was null.
            if(_tabelt[_tabcurrent] == null) _tabelt[_tabcurrent] = _elt;
            DrawWire = true;
            _elt.UnSelect();
            CheckProjectValidity(true);
        }

        /// <summary>
        /// Toggles mode 1. The other box is cleared before the mode is set, so anything its handler
        /// resets is overwritten by the assignments that follow. Ticking runs AllumerTout, turns
        /// the background gray and hides wires; unticking returns to mode 0 with EteindreTout and
        /// wires shown.
        /// </summary>
        private void checkBoxSwitchOn_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSwitchOn.Checked)
            {
                checkBoxWire.Checked = false;
                elecMode = 1;
                _elt.UnSelect();
                _elt.AllumerTout();
                ToutAllume = true;
                DrawWire = false;
            }
            else
            {
                elecMode = 0;
                _elt.EteindreTout();
                ToutAllume = false;
                DrawWire = true;
            }
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// Toggles mode 2: checkBoxSwitchOn is cleared first, then the full check runs; unticking
        /// returns to mode 0.
        /// </summary>
        private void checkBoxWire_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWire.Checked) { checkBoxSwitchOn.Checked = false; elecMode = 2; ControleInstallation(); DrawWire = true; }
            else { elecMode = 0; _elt.EteindreTout(); ToutAllume = false; DrawWire = true; }
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// The page box takes keyboard focus, so drawing shortcuts are suspended until it loses
        /// focus.
        /// </summary>
        private void toolPages_Enter(object sender, EventArgs e)
        {
            _focusDansDrawing = false;
        }

        private void toolPages_Leave(object sender, EventArgs e)
        {
            _focusDansDrawing = true;
        }

        /// <summary>
        /// While a cable article is dragged over the canvas, its prototype becomes _SelectedElt
        /// with hand 10, and gestionHighLight lights the element it would connect to.
        /// </summary>
        private void DrawingZone_DragOver(object sender, DragEventArgs e)
        {
            float tmpX = e.X - this.Left - panel1.Left - DrawingZone.Left - 10;
            float tmpY = e.Y - this.Top - panel1.Top - DrawingZone.Top - 30;
            if (_EltDrag != null)
            {
                if (_EltDrag.GetType() == typeof(cCable))
                {
                    _SelectedElt = _EltDrag;
                    _SelectionHand = 10;
                    gestionHighLight(tmpX, tmpY);
                    DrawingZone.Invalidate();
                }
            }
        }

        /// <summary>
        /// A click on the NEW tile imports a new component picture.
        /// </summary>
        private void listElements_Click(object sender, EventArgs e)
        {
            if (listElements.SelectedItems.Count== 1 && listElements.SelectedItems[0].ImageKey== "NEW")
            {
                AddComponent();
            }
        }

        /// <summary>
        /// Copies a chosen .png into the user's components folder and adds it to family 5. If the
        /// name is taken, the hour is appended: lamp.png at 14 h becomes lamp_14.png, and if that
        /// exists too, nothing is added. Only the part before the first dot is kept, so a.b.png
        /// becomes a_14.png.
        /// </summary>
        private void AddComponent()
        {
            try
            {
                OpenFileDialog fd = new OpenFileDialog();
                fd.Filter = "*.png|*.png";
                fd.ShowDialog();
                if (fd.FileName != "")
                {
                    this.Cursor = Cursors.WaitCursor;
                    String str = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (!str.EndsWith("\\")) str = str + "\\";
                    str = str + "Easyconnect\\components\\";
                    FileInfo file = new FileInfo(fd.FileName);
                    if (!File.Exists(str + file.Name))
                    {
                        File.Copy(file.FullName, str + file.Name);
                        // ajout Picture
                        using (System.Drawing.Image img2 = System.Drawing.Image.FromFile(file.FullName.Replace('\\', Path.DirectorySeparatorChar)))
                        {
                            imageTools.Images.Add(file.Name, img2);
                        }
                        listItems[5].Add("CUS_" + file.Name);
                    }
                    else
                    {
                        String[] tabfile = file.Name.Split('.');
                        String file2 = tabfile[0] + "_" + DateTime.Now.Hour.ToString() + file.Extension;
                        if (!File.Exists(str + file2))
                        {
                            File.Copy(file.FullName, str + file2);
                            using (System.Drawing.Image img2 = System.Drawing.Image.FromFile(file.FullName.Replace('\\', Path.DirectorySeparatorChar)))
                            {
                                imageTools.Images.Add(file2, img2);
                            }
                            listItems[5].Add("CUS_" + file2);
                        }
                    }
                    ChargeListElement(5);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Each wheel event scales by 5 %, with a floor of 0.1 when zooming out. The offset keeps
        /// the drawing point under the cursor in place: at coef 1 and offset 0, a cursor at x 400
        /// with the coef going to 1.05 moves it 20 px.
        /// </summary>
        private void Form_MouseWheel(object sender, MouseEventArgs e)
        {
            float cdtmp = _DrawingCoef;

            if (e.Delta > 0)
            {
                _DrawingCoef = _DrawingCoef * 1.05f;
            }
            else
            {
                // Zooming out divides by 1.05: from coef 1 it gives about 0.952.
                _DrawingCoef = _DrawingCoef / 1.05f;
                if (_DrawingCoef < 0.1) _DrawingCoef = 0.1f;
            }

            _DrawingTopLeft = new PointF((currentPoint.X + _DrawingTopLeft.X) * _DrawingCoef / cdtmp - currentPoint.X, (currentPoint.Y + _DrawingTopLeft.Y) * _DrawingCoef / cdtmp - currentPoint.Y);
            setScrollBar();
            DrawingZone.Invalidate();
        }

        /// <summary>
        /// Last DrawingZone mouse position in pixels; wheel events come to the form, so the zoom
        /// uses this stored point.
        /// </summary>
        private PointF currentPoint = new PointF(0f, 0f);

        private void FormDesigner_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Last pack id handed out; the next pack gets one more. It starts at -1, so the first pack
        /// is 0.
        /// </summary>
        private int newIdPack = -1;

        /// <summary>
        /// Checks the current page's connections, and the result updates the status light and the
        /// canvas. With invalidate true, the element in error is highlighted and its message shown.
        /// Returns null when the page passed.
        /// </summary>
        cProjectErrors CheckProjectValidity(bool invalidate)
        {
            cProjectErrors tmpe = _tabelt[_tabcurrent].checkProjectValidity(invalidate);
            if (tmpe == null)
            {
                _checkConnectivity = true; pictureBoxStatutsConnexions.Invalidate();
                DrawingZone.Invalidate();
            }
            else
            {
                _checkConnectivity = false;
                if (invalidate)
                {
                    if (tmpe._elt != null) tmpe._elt.Highlight = true;
                }
                pictureBoxStatutsConnexions.Invalidate();
                DrawingZone.Invalidate();
                if (invalidate) MessageBox.Show(tmpe._Message);
            }
            return tmpe;
        }

        private void listElements_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonTuto_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.config.urlTuto);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error:" + exp.Message);
            }
        }

        private void buttonTutoIcon_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.config.urlTuto);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error:" + exp.Message);
            }
        }

        private void buttonTutoIcon_MouseEnter(object sender, EventArgs e)
        {
            UnselectButtons();
            btimg_Tuto.FlatAppearance.BorderSize = 1;
        }

        private void buttonTutoIcon_MouseLeave(object sender, EventArgs e)
        {
            btimg_Tuto.FlatAppearance.BorderSize = 0;
        }

        private void bt_Video1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.config.urlVideo1);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error:" + exp.Message);
            }
        }

        /// <summary>
        /// Lays out the header buttons right to left from sep_vid2. The Video 2 icon and label come
        /// first if urlVideo2 is set, then a separator with the Video 1 icon and label if urlVideo1
        /// is set, then the tutorial group, which always shows. Example: sep_vid2 at 1071 and a 78
        /// px label put bt_Video2 at 993 and its icon at 953.
        /// </summary>
        private void Format_Buttons_Header()
        {
            int dernierleft = sep_vid2.Left;
            if (Program.config.urlVideo2 == "")
            {
                bt_Video2.Visible = false;
                btimg_Video2.Visible = false;
                sep_vid1.Visible = false;
            }
            else
            {
                bt_Video2.Visible = true;
                btimg_Video2.Visible = true;
                sep_vid1.Visible = true;
                bt_Video2.Left = dernierleft - bt_Video2.Width;
                btimg_Video2.Left = bt_Video2.Left - btimg_Video2.Width;
                dernierleft = btimg_Video2.Left;
            }
            if (Program.config.urlVideo1 == "")
            {
                bt_Video1.Visible = false;
                btimg_Video1.Visible = false;
                sep_Tuto.Visible = false;
            }
            else
            {
                bt_Video1.Visible = true;
                btimg_Video1.Visible = true;
                sep_Tuto.Visible = true;
                sep_vid1.Left = dernierleft - sep_vid1.Width;
                bt_Video1.Left = sep_vid1.Left - bt_Video1.Width;
                btimg_Video1.Left = bt_Video1.Left - btimg_Video1.Width;
                dernierleft = btimg_Video1.Left;
            }
            // The tutorial group goes left of whatever was placed last, so hidden video buttons
            // leave no gap.
            sep_Tuto.Left = dernierleft - sep_Tuto.Width;
            bt_Tuto.Left = sep_Tuto.Left - bt_Tuto.Width;
            btimg_Tuto.Left = bt_Tuto.Left - btimg_Tuto.Width;
        }

        private void btimg_Video1_MouseEnter(object sender, EventArgs e)
        {
            UnselectButtons();
            btimg_Video1.FlatAppearance.BorderSize = 1;
        }

        private void btimg_Video1_MouseLeave(object sender, EventArgs e)
        {
            btimg_Video1.FlatAppearance.BorderSize = 0;
        }

        private void bt_Tuto_MouseEnter(object sender, EventArgs e)
        {
            UnselectButtons();
            btimg_Tuto.FlatAppearance.BorderSize = 1;
        }

        private void bt_Tuto_MouseLeave(object sender, EventArgs e)
        {
            btimg_Tuto.FlatAppearance.BorderSize = 0;
        }

        private void bt_Video1_MouseEnter(object sender, EventArgs e)
        {
            UnselectButtons();
            btimg_Video1.FlatAppearance.BorderSize = 1;
        }

        private void bt_Video1_MouseLeave(object sender, EventArgs e)
        {
            btimg_Video1.FlatAppearance.BorderSize = 0;
        }

        private void bt_Video2_MouseEnter(object sender, EventArgs e)
        {
            UnselectButtons();
            btimg_Video2.FlatAppearance.BorderSize = 1;
        }

        private void bt_Video2_MouseLeave(object sender, EventArgs e)
        {
            btimg_Video2.FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Clears the hover border of every header icon button.
        /// </summary>
        private void UnselectButtons()
        {
            button1.FlatAppearance.BorderSize = 0;
            btimg_Tuto.FlatAppearance.BorderSize = 0;
            btimg_Video1.FlatAppearance.BorderSize = 0;
            btimg_Video2.FlatAppearance.BorderSize = 0;
        }

        private void btimg_Video1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.config.urlVideo1);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error:" + exp.Message);
            }
        }

        /// <summary>
        /// Disposes the container of components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, lays them out and wires every event handler this form uses.
        /// KeyPreview is set so the form's KeyDown and KeyUp see keys before the focused control,
        /// which the drawing shortcuts rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDesigner));
            this.imageTools = new System.Windows.Forms.ImageList(this.components);
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLeftTools = new System.Windows.Forms.Panel();
            this.panelDesign = new System.Windows.Forms.Panel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.panelOutils = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.panelParameters = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panelRightBar = new System.Windows.Forms.Panel();
            this.panelFamille = new System.Windows.Forms.Panel();
            this.panelListComponents = new System.Windows.Forms.Panel();
            this.listElements = new System.Windows.Forms.ListView();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.panelBas = new System.Windows.Forms.Panel();
            this.panelFootRight = new System.Windows.Forms.Panel();
            this.buttonCheckConnexions = new System.Windows.Forms.Button();
            this.panelFootLeft = new System.Windows.Forms.Panel();
            this.checkBoxWire = new VIBlend.WinForms.Controls.vCheckBox();
            this.checkBoxSwitchOn = new VIBlend.WinForms.Controls.vCheckBox();
            this.panelPages = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolPages = new System.Windows.Forms.ToolStripComboBox();
            this.bt_Video2 = new System.Windows.Forms.Button();
            this.bt_Video1 = new System.Windows.Forms.Button();
            this.bt_Tuto = new System.Windows.Forms.Button();
            this.btimg_Tuto = new System.Windows.Forms.Button();
            this.btimg_Video1 = new System.Windows.Forms.Button();
            this.sep_Tuto = new System.Windows.Forms.PictureBox();
            this.sep_vid1 = new System.Windows.Forms.PictureBox();
            this.sep_vid2 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBoxStatutsConnexions = new System.Windows.Forms.PictureBox();
            this.toolPagePrev = new System.Windows.Forms.ToolStripButton();
            this.toolPageNext = new System.Windows.Forms.ToolStripButton();
            this.toolPageNew = new System.Windows.Forms.ToolStripButton();
            this.toolPageDel = new System.Windows.Forms.ToolStripButton();
            this.btimg_Video2 = new System.Windows.Forms.Button();
            this.toolStripButtonPen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFond = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Rect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEllipse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStraightLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPenSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.toolStripButtonSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Move = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Delete = new System.Windows.Forms.ToolStripButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPhoto = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPanier = new System.Windows.Forms.ToolStripButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.DrawingZone = new System.Windows.Forms.PictureBox();
            this.toolStripSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripEllipse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddPicture = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBrush = new System.Windows.Forms.ToolStripButton();
            this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFront = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomM = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMove = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.panelLeftTools.SuspendLayout();
            this.panelDesign.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.panelOutils.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.panelParameters.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelRightBar.SuspendLayout();
            this.panelFamille.SuspendLayout();
            this.panelListComponents.SuspendLayout();
            this.panelBas.SuspendLayout();
            this.panelFootRight.SuspendLayout();
            this.panelFootLeft.SuspendLayout();
            this.panelPages.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sep_Tuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sep_vid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sep_vid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatutsConnexions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingZone)).BeginInit();
            this.SuspendLayout();
            // 
            // imageTools
            // 
            this.imageTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageTools.ImageStream")));
            this.imageTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageTools.Images.SetKeyName(0, "b_setup.png");
            this.imageTools.Images.SetKeyName(1, "b_zoomout.png");
            this.imageTools.Images.SetKeyName(2, "b_zoomup.png");
            this.imageTools.Images.SetKeyName(3, "b_color.png");
            this.imageTools.Images.SetKeyName(4, "b_fill.png");
            this.imageTools.Images.SetKeyName(5, "b_freehand.png");
            this.imageTools.Images.SetKeyName(6, "b_line.png");
            this.imageTools.Images.SetKeyName(7, "b_ellipse.png");
            this.imageTools.Images.SetKeyName(8, "b_rectangle.png");
            this.imageTools.Images.SetKeyName(9, "b_print.png");
            this.imageTools.Images.SetKeyName(10, "b_basket.png");
            this.imageTools.Images.SetKeyName(11, "b_save.png");
            this.imageTools.Images.SetKeyName(12, "b_new.png");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(24, 17);
            this.toolStripStatusLabel1.Text = "0x0";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.panelLeftTools);
            this.panel1.Controls.Add(this.panelRightBar);
            this.panel1.Controls.Add(this.vScrollBar1);
            this.panel1.Controls.Add(this.hScrollBar1);
            this.panel1.Controls.Add(this.DrawingZone);
            this.panel1.Location = new System.Drawing.Point(0, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1169, 555);
            this.panel1.TabIndex = 10;
            // 
            // panelLeftTools
            // 
            this.panelLeftTools.Controls.Add(this.panelDesign);
            this.panelLeftTools.Controls.Add(this.panelOutils);
            this.panelLeftTools.Controls.Add(this.panelParameters);
            this.panelLeftTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftTools.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTools.Name = "panelLeftTools";
            this.panelLeftTools.Size = new System.Drawing.Size(130, 555);
            this.panelLeftTools.TabIndex = 21;
            // 
            // panelDesign
            // 
            this.panelDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDesign.Controls.Add(this.toolStrip4);
            this.panelDesign.Controls.Add(this.pictureBox6);
            this.panelDesign.Location = new System.Drawing.Point(3, 311);
            this.panelDesign.Name = "panelDesign";
            this.panelDesign.Size = new System.Drawing.Size(125, 182);
            this.panelDesign.TabIndex = 2;
            // 
            // toolStrip4
            // 
            this.toolStrip4.AllowDrop = true;
            this.toolStrip4.AutoSize = false;
            this.toolStrip4.BackColor = System.Drawing.Color.White;
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip4.ImageScalingSize = new System.Drawing.Size(36, 35);
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPen,
            this.toolStripButtonFond,
            this.toolStripButton_Rect,
            this.toolStripButtonEllipse,
            this.toolStripButtonStraightLine,
            this.toolStripButtonLine,
            this.toolStripButton12,
            this.toolStripButtonPenSize});
            this.toolStrip4.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip4.Location = new System.Drawing.Point(0, 39);
            this.toolStrip4.MinimumSize = new System.Drawing.Size(91, 500);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip4.Size = new System.Drawing.Size(125, 500);
            this.toolStrip4.TabIndex = 13;
            this.toolStrip4.Text = "toolStrip1";
            // 
            // panelOutils
            // 
            this.panelOutils.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOutils.Controls.Add(this.toolStrip3);
            this.panelOutils.Controls.Add(this.pictureBox5);
            this.panelOutils.Location = new System.Drawing.Point(3, 141);
            this.panelOutils.Name = "panelOutils";
            this.panelOutils.Size = new System.Drawing.Size(125, 168);
            this.panelOutils.TabIndex = 1;
            // 
            // toolStrip3
            // 
            this.toolStrip3.AllowDrop = true;
            this.toolStrip3.AutoSize = false;
            this.toolStrip3.BackColor = System.Drawing.Color.White;
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(36, 35);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSelect,
            this.toolStripButtonMoveDown,
            this.toolStripButtonMoveUp,
            this.toolStripButton_Move,
            this.toolStripButton17,
            this.toolStripButton16,
            this.toolStrip_Delete});
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip3.Location = new System.Drawing.Point(0, 39);
            this.toolStrip3.MinimumSize = new System.Drawing.Size(91, 500);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(125, 500);
            this.toolStrip3.TabIndex = 13;
            this.toolStrip3.Text = "toolStrip1";
            this.toolStrip3.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip3_ItemClicked);
            // 
            // panelParameters
            // 
            this.panelParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelParameters.Controls.Add(this.toolStrip1);
            this.panelParameters.Controls.Add(this.pictureBox4);
            this.panelParameters.Location = new System.Drawing.Point(3, 3);
            this.panelParameters.Name = "panelParameters";
            this.panelParameters.Size = new System.Drawing.Size(125, 137);
            this.panelParameters.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowDrop = true;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(36, 35);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonPhoto,
            this.toolStripButtonPrint,
            this.toolStripButtonPanier});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 39);
            this.toolStrip1.MinimumSize = new System.Drawing.Size(91, 500);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(125, 500);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // panelRightBar
            // 
            this.panelRightBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRightBar.Controls.Add(this.panelFamille);
            this.panelRightBar.Controls.Add(this.panelListComponents);
            this.panelRightBar.Location = new System.Drawing.Point(977, 0);
            this.panelRightBar.Name = "panelRightBar";
            this.panelRightBar.Size = new System.Drawing.Size(192, 555);
            this.panelRightBar.TabIndex = 20;
            // 
            // panelFamille
            // 
            this.panelFamille.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFamille.BackColor = System.Drawing.Color.White;
            this.panelFamille.Controls.Add(this.pictureBox3);
            this.panelFamille.Controls.Add(this.button8);
            this.panelFamille.Controls.Add(this.button7);
            this.panelFamille.Controls.Add(this.button6);
            this.panelFamille.Controls.Add(this.button5);
            this.panelFamille.Controls.Add(this.button4);
            this.panelFamille.Controls.Add(this.button3);
            this.panelFamille.Controls.Add(this.pictureBox2);
            this.panelFamille.Location = new System.Drawing.Point(-2, 0);
            this.panelFamille.Name = "panelFamille";
            this.panelFamille.Size = new System.Drawing.Size(200, 260);
            this.panelFamille.TabIndex = 1;
            // 
            // panelListComponents
            // 
            this.panelListComponents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelListComponents.Controls.Add(this.listElements);
            this.panelListComponents.Location = new System.Drawing.Point(-2, 260);
            this.panelListComponents.Name = "panelListComponents";
            this.panelListComponents.Size = new System.Drawing.Size(194, 295);
            this.panelListComponents.TabIndex = 0;
            // 
            // listElements
            // 
            this.listElements.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listElements.LargeImageList = this.imageTools;
            this.listElements.Location = new System.Drawing.Point(0, 0);
            this.listElements.MultiSelect = false;
            this.listElements.Name = "listElements";
            this.listElements.Size = new System.Drawing.Size(194, 295);
            this.listElements.SmallImageList = this.imageTools;
            this.listElements.TabIndex = 16;
            this.listElements.UseCompatibleStateImageBehavior = false;
            this.listElements.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listElements_ItemDrag);
            this.listElements.SelectedIndexChanged += new System.EventHandler(this.listElements_SelectedIndexChanged);
            this.listElements.Click += new System.EventHandler(this.listElements_Click);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.Location = new System.Drawing.Point(958, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(19, 535);
            this.vScrollBar1.TabIndex = 17;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar1.Location = new System.Drawing.Point(128, 535);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(830, 18);
            this.hScrollBar1.TabIndex = 16;
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 23);
            // 
            // panelBas
            // 
            this.panelBas.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelBas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBas.Controls.Add(this.panelFootRight);
            this.panelBas.Controls.Add(this.panelFootLeft);
            this.panelBas.Controls.Add(this.panelPages);
            this.panelBas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBas.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelBas.Location = new System.Drawing.Point(0, 610);
            this.panelBas.Name = "panelBas";
            this.panelBas.Size = new System.Drawing.Size(1169, 38);
            this.panelBas.TabIndex = 15;
            this.panelBas.Resize += new System.EventHandler(this.panelBas_Resize);
            // 
            // panelFootRight
            // 
            this.panelFootRight.Controls.Add(this.pictureBoxStatutsConnexions);
            this.panelFootRight.Controls.Add(this.buttonCheckConnexions);
            this.panelFootRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFootRight.Location = new System.Drawing.Point(765, 0);
            this.panelFootRight.Name = "panelFootRight";
            this.panelFootRight.Size = new System.Drawing.Size(402, 36);
            this.panelFootRight.TabIndex = 2;
            // 
            // buttonCheckConnexions
            // 
            this.buttonCheckConnexions.BackColor = System.Drawing.Color.Transparent;
            this.buttonCheckConnexions.FlatAppearance.BorderSize = 0;
            this.buttonCheckConnexions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCheckConnexions.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonCheckConnexions.Location = new System.Drawing.Point(43, 7);
            this.buttonCheckConnexions.Name = "buttonCheckConnexions";
            this.buttonCheckConnexions.Size = new System.Drawing.Size(150, 23);
            this.buttonCheckConnexions.TabIndex = 0;
            this.buttonCheckConnexions.Text = "Contrôle de l'installation";
            this.buttonCheckConnexions.UseVisualStyleBackColor = false;
            this.buttonCheckConnexions.Click += new System.EventHandler(this.buttonCheckConnexions_Click);
            // 
            // panelFootLeft
            // 
            this.panelFootLeft.Controls.Add(this.checkBoxWire);
            this.panelFootLeft.Controls.Add(this.checkBoxSwitchOn);
            this.panelFootLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelFootLeft.Location = new System.Drawing.Point(0, 0);
            this.panelFootLeft.Name = "panelFootLeft";
            this.panelFootLeft.Size = new System.Drawing.Size(302, 36);
            this.panelFootLeft.TabIndex = 1;
            // 
            // checkBoxWire
            // 
            this.checkBoxWire.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxWire.Location = new System.Drawing.Point(157, 6);
            this.checkBoxWire.Name = "checkBoxWire";
            this.checkBoxWire.Size = new System.Drawing.Size(142, 24);
            this.checkBoxWire.TabIndex = 1;
            this.checkBoxWire.Text = "Afficher les cables";
            this.checkBoxWire.UseVisualStyleBackColor = false;
            this.checkBoxWire.VIBlendTheme = (VIBlend.Utilities.VIBLEND_THEME)4;
            this.checkBoxWire.CheckedChanged += new System.EventHandler(this.checkBoxWire_CheckedChanged);
            // 
            // checkBoxSwitchOn
            // 
            this.checkBoxSwitchOn.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSwitchOn.Location = new System.Drawing.Point(12, 6);
            this.checkBoxSwitchOn.Name = "checkBoxSwitchOn";
            this.checkBoxSwitchOn.Size = new System.Drawing.Size(131, 24);
            this.checkBoxSwitchOn.TabIndex = 0;
            this.checkBoxSwitchOn.Text = "Allumer/Eteindre";
            this.checkBoxSwitchOn.UseVisualStyleBackColor = false;
            this.checkBoxSwitchOn.VIBlendTheme = (VIBlend.Utilities.VIBLEND_THEME)4;
            this.checkBoxSwitchOn.CheckedChanged += new System.EventHandler(this.checkBoxSwitchOn_CheckedChanged);
            // 
            // panelPages
            // 
            this.panelPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPages.Controls.Add(this.toolStrip2);
            this.panelPages.Location = new System.Drawing.Point(330, 0);
            this.panelPages.Name = "panelPages";
            this.panelPages.Size = new System.Drawing.Size(307, 36);
            this.panelPages.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPagePrev,
            this.toolPages,
            this.toolPageNext,
            this.toolPageNew,
            this.toolPageDel});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(4, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(262, 37);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip2_ItemClicked);
            // 
            // toolPages
            // 
            this.toolPages.Name = "toolPages";
            this.toolPages.Size = new System.Drawing.Size(121, 37);
            this.toolPages.SelectedIndexChanged += new System.EventHandler(this.toolPages_SelectedIndexChanged);
            this.toolPages.Enter += new System.EventHandler(this.toolPages_Enter);
            this.toolPages.Leave += new System.EventHandler(this.toolPages_Leave);
            this.toolPages.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolPages_KeyPress);
            // 
            // bt_Video2
            // 
            this.bt_Video2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Video2.AutoSize = true;
            this.bt_Video2.BackColor = System.Drawing.Color.Transparent;
            this.bt_Video2.FlatAppearance.BorderSize = 0;
            this.bt_Video2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_Video2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_Video2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Video2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Video2.ForeColor = System.Drawing.Color.White;
            this.bt_Video2.Location = new System.Drawing.Point(963, 20);
            this.bt_Video2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.bt_Video2.Name = "bt_Video2";
            this.bt_Video2.Size = new System.Drawing.Size(78, 29);
            this.bt_Video2.TabIndex = 18;
            this.bt_Video2.Text = "Vidéo 2";
            this.bt_Video2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Video2.UseVisualStyleBackColor = false;
            this.bt_Video2.Click += new System.EventHandler(this.button2_Click);
            this.bt_Video2.MouseEnter += new System.EventHandler(this.bt_Video2_MouseEnter);
            this.bt_Video2.MouseLeave += new System.EventHandler(this.bt_Video2_MouseLeave);
            // 
            // bt_Video1
            // 
            this.bt_Video1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Video1.AutoSize = true;
            this.bt_Video1.BackColor = System.Drawing.Color.Transparent;
            this.bt_Video1.FlatAppearance.BorderSize = 0;
            this.bt_Video1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_Video1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_Video1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Video1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Video1.ForeColor = System.Drawing.Color.White;
            this.bt_Video1.Location = new System.Drawing.Point(768, 20);
            this.bt_Video1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.bt_Video1.Name = "bt_Video1";
            this.bt_Video1.Size = new System.Drawing.Size(82, 29);
            this.bt_Video1.TabIndex = 21;
            this.bt_Video1.Text = "Vidéo 1";
            this.bt_Video1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Video1.UseVisualStyleBackColor = false;
            this.bt_Video1.Click += new System.EventHandler(this.bt_Video1_Click);
            this.bt_Video1.MouseEnter += new System.EventHandler(this.bt_Video1_MouseEnter);
            this.bt_Video1.MouseLeave += new System.EventHandler(this.bt_Video1_MouseLeave);
            // 
            // bt_Tuto
            // 
            this.bt_Tuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Tuto.AutoSize = true;
            this.bt_Tuto.BackColor = System.Drawing.Color.Transparent;
            this.bt_Tuto.FlatAppearance.BorderSize = 0;
            this.bt_Tuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_Tuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_Tuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Tuto.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Tuto.ForeColor = System.Drawing.Color.White;
            this.bt_Tuto.Location = new System.Drawing.Point(603, 20);
            this.bt_Tuto.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.bt_Tuto.Name = "bt_Tuto";
            this.bt_Tuto.Size = new System.Drawing.Size(83, 29);
            this.bt_Tuto.TabIndex = 21;
            this.bt_Tuto.Text = "Tutorial";
            this.bt_Tuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Tuto.UseVisualStyleBackColor = false;
            this.bt_Tuto.Click += new System.EventHandler(this.buttonTuto_Click);
            this.bt_Tuto.MouseEnter += new System.EventHandler(this.bt_Tuto_MouseEnter);
            this.bt_Tuto.MouseLeave += new System.EventHandler(this.bt_Tuto_MouseLeave);
            // 
            // btimg_Tuto
            // 
            this.btimg_Tuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btimg_Tuto.BackColor = System.Drawing.Color.Transparent;
            this.btimg_Tuto.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_www2;
            this.btimg_Tuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btimg_Tuto.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btimg_Tuto.FlatAppearance.BorderSize = 0;
            this.btimg_Tuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btimg_Tuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btimg_Tuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btimg_Tuto.Location = new System.Drawing.Point(566, 12);
            this.btimg_Tuto.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btimg_Tuto.Name = "btimg_Tuto";
            this.btimg_Tuto.Size = new System.Drawing.Size(40, 40);
            this.btimg_Tuto.TabIndex = 20;
            this.btimg_Tuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btimg_Tuto.UseVisualStyleBackColor = false;
            this.btimg_Tuto.Click += new System.EventHandler(this.buttonTutoIcon_Click);
            this.btimg_Tuto.MouseEnter += new System.EventHandler(this.buttonTutoIcon_MouseEnter);
            this.btimg_Tuto.MouseLeave += new System.EventHandler(this.buttonTutoIcon_MouseLeave);
            // 
            // btimg_Video1
            // 
            this.btimg_Video1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btimg_Video1.BackColor = System.Drawing.Color.Transparent;
            this.btimg_Video1.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_pdf3;
            this.btimg_Video1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btimg_Video1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btimg_Video1.FlatAppearance.BorderSize = 0;
            this.btimg_Video1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btimg_Video1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btimg_Video1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btimg_Video1.Location = new System.Drawing.Point(731, 12);
            this.btimg_Video1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btimg_Video1.Name = "btimg_Video1";
            this.btimg_Video1.Size = new System.Drawing.Size(40, 40);
            this.btimg_Video1.TabIndex = 20;
            this.btimg_Video1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btimg_Video1.UseVisualStyleBackColor = false;
            this.btimg_Video1.Click += new System.EventHandler(this.btimg_Video1_Click);
            this.btimg_Video1.MouseEnter += new System.EventHandler(this.btimg_Video1_MouseEnter);
            this.btimg_Video1.MouseLeave += new System.EventHandler(this.btimg_Video1_MouseLeave);
            // 
            // sep_Tuto
            // 
            this.sep_Tuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sep_Tuto.BackColor = System.Drawing.Color.Transparent;
            this.sep_Tuto.Image = global::Easy_Connect_Designer.Properties.Resources.sep1;
            this.sep_Tuto.Location = new System.Drawing.Point(690, 12);
            this.sep_Tuto.Name = "sep_Tuto";
            this.sep_Tuto.Size = new System.Drawing.Size(40, 40);
            this.sep_Tuto.TabIndex = 19;
            this.sep_Tuto.TabStop = false;
            // 
            // sep_vid1
            // 
            this.sep_vid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sep_vid1.BackColor = System.Drawing.Color.Transparent;
            this.sep_vid1.Image = global::Easy_Connect_Designer.Properties.Resources.sep1;
            this.sep_vid1.Location = new System.Drawing.Point(878, 12);
            this.sep_vid1.Name = "sep_vid1";
            this.sep_vid1.Size = new System.Drawing.Size(40, 40);
            this.sep_vid1.TabIndex = 19;
            this.sep_vid1.TabStop = false;
            // 
            // sep_vid2
            // 
            this.sep_vid2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sep_vid2.BackColor = System.Drawing.Color.Transparent;
            this.sep_vid2.Image = global::Easy_Connect_Designer.Properties.Resources.sep1;
            this.sep_vid2.Location = new System.Drawing.Point(1071, 12);
            this.sep_vid2.Name = "sep_vid2";
            this.sep_vid2.Size = new System.Drawing.Size(40, 40);
            this.sep_vid2.TabIndex = 17;
            this.sep_vid2.TabStop = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_config1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(1117, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 40);
            this.button1.TabIndex = 16;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            // 
            // pictureBoxStatutsConnexions
            // 
            this.pictureBoxStatutsConnexions.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxStatutsConnexions.Name = "pictureBoxStatutsConnexions";
            this.pictureBoxStatutsConnexions.Size = new System.Drawing.Size(34, 30);
            this.pictureBoxStatutsConnexions.TabIndex = 1;
            this.pictureBoxStatutsConnexions.TabStop = false;
            this.pictureBoxStatutsConnexions.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxStatutsConnexions_Paint);
            // 
            // toolPagePrev
            // 
            this.toolPagePrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPagePrev.Image = global::Easy_Connect_Designer.Properties.Resources.b_pageprev;
            this.toolPagePrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPagePrev.Name = "toolPagePrev";
            this.toolPagePrev.Size = new System.Drawing.Size(34, 34);
            this.toolPagePrev.Text = "toolStripButton4";
            this.toolPagePrev.ToolTipText = "Previous Page";
            this.toolPagePrev.Click += new System.EventHandler(this.toolPagePrev_Click);
            // 
            // toolPageNext
            // 
            this.toolPageNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPageNext.Image = global::Easy_Connect_Designer.Properties.Resources.b_pagenext;
            this.toolPageNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPageNext.Name = "toolPageNext";
            this.toolPageNext.Size = new System.Drawing.Size(34, 34);
            this.toolPageNext.Text = "toolStripButton5";
            this.toolPageNext.ToolTipText = "Next Page";
            this.toolPageNext.Click += new System.EventHandler(this.toolPageNext_Click);
            // 
            // toolPageNew
            // 
            this.toolPageNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPageNew.Image = global::Easy_Connect_Designer.Properties.Resources.b_pagenew;
            this.toolPageNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPageNew.Name = "toolPageNew";
            this.toolPageNew.Size = new System.Drawing.Size(34, 34);
            this.toolPageNew.Text = "New Page";
            this.toolPageNew.Click += new System.EventHandler(this.toolNewPage_Click);
            // 
            // toolPageDel
            // 
            this.toolPageDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPageDel.Image = global::Easy_Connect_Designer.Properties.Resources.b_pagedel;
            this.toolPageDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPageDel.Name = "toolPageDel";
            this.toolPageDel.Size = new System.Drawing.Size(34, 34);
            this.toolPageDel.Text = "Delete Page";
            this.toolPageDel.Click += new System.EventHandler(this.toolDeletePage_Click);
            // 
            // btimg_Video2
            // 
            this.btimg_Video2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btimg_Video2.BackColor = System.Drawing.Color.Transparent;
            this.btimg_Video2.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_video2;
            this.btimg_Video2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btimg_Video2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btimg_Video2.FlatAppearance.BorderSize = 0;
            this.btimg_Video2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btimg_Video2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btimg_Video2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btimg_Video2.Location = new System.Drawing.Point(923, 12);
            this.btimg_Video2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btimg_Video2.Name = "btimg_Video2";
            this.btimg_Video2.Size = new System.Drawing.Size(40, 40);
            this.btimg_Video2.TabIndex = 11;
            this.btimg_Video2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btimg_Video2.UseVisualStyleBackColor = false;
            this.btimg_Video2.Click += new System.EventHandler(this.buttonHelp_Click);
            this.btimg_Video2.MouseEnter += new System.EventHandler(this.buttonHelp_MouseEnter);
            this.btimg_Video2.MouseLeave += new System.EventHandler(this.buttonHelp_MouseLeave);
            // 
            // toolStripButtonPen
            // 
            this.toolStripButtonPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPen.Image")));
            this.toolStripButtonPen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPen.Name = "toolStripButtonPen";
            this.toolStripButtonPen.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonPen.Text = "Couleur Trait";
            this.toolStripButtonPen.ToolTipText = "Fore Color";
            this.toolStripButtonPen.Click += new System.EventHandler(this.toolStripSplitButtonColor_Click);
            // 
            // toolStripButtonFond
            // 
            this.toolStripButtonFond.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFond.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFond.Image")));
            this.toolStripButtonFond.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFond.Name = "toolStripButtonFond";
            this.toolStripButtonFond.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonFond.Text = "Couleur Fond";
            this.toolStripButtonFond.ToolTipText = "Background color";
            this.toolStripButtonFond.Click += new System.EventHandler(this.toolStripButtonBrush_Click);
            // 
            // toolStripButton_Rect
            // 
            this.toolStripButton_Rect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Rect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Rect.Image")));
            this.toolStripButton_Rect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Rect.Name = "toolStripButton_Rect";
            this.toolStripButton_Rect.Size = new System.Drawing.Size(40, 39);
            this.toolStripButton_Rect.Text = "Rectangle";
            this.toolStripButton_Rect.ToolTipText = "Draw Rectangle";
            this.toolStripButton_Rect.Click += new System.EventHandler(this.toolStripRectangle_Click);
            // 
            // toolStripButtonEllipse
            // 
            this.toolStripButtonEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEllipse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEllipse.Image")));
            this.toolStripButtonEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEllipse.Name = "toolStripButtonEllipse";
            this.toolStripButtonEllipse.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonEllipse.Text = "Ellipse";
            this.toolStripButtonEllipse.ToolTipText = "Draw Ellipse";
            this.toolStripButtonEllipse.Click += new System.EventHandler(this.toolStripEllipse_Click);
            // 
            // toolStripButtonStraightLine
            // 
            this.toolStripButtonStraightLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStraightLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStraightLine.Image")));
            this.toolStripButtonStraightLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStraightLine.Name = "toolStripButtonStraightLine";
            this.toolStripButtonStraightLine.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonStraightLine.Text = "Ligne";
            this.toolStripButtonStraightLine.ToolTipText = "Draw Line";
            this.toolStripButtonStraightLine.Click += new System.EventHandler(this.toolStripButtonStraitLine_Click);
            // 
            // toolStripButtonLine
            // 
            this.toolStripButtonLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLine.Image")));
            this.toolStripButtonLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLine.Name = "toolStripButtonLine";
            this.toolStripButtonLine.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonLine.Text = "Dessin libre";
            this.toolStripButtonLine.ToolTipText = "Draw free line";
            this.toolStripButtonLine.Click += new System.EventHandler(this.toolStripLine_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = global::Easy_Connect_Designer.Properties.Resources.b_texte;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(40, 39);
            this.toolStripButton12.Text = "Zoom +";
            this.toolStripButton12.ToolTipText = "Add Text";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButtonText_Click);
            // 
            // toolStripButtonPenSize
            // 
            this.toolStripButtonPenSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPenSize.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPenSize.Image")));
            this.toolStripButtonPenSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPenSize.Name = "toolStripButtonPenSize";
            this.toolStripButtonPenSize.Size = new System.Drawing.Size(49, 39);
            this.toolStripButtonPenSize.Text = "Taille du trait";
            this.toolStripButtonPenSize.ToolTipText = "Size";
            this.toolStripButtonPenSize.Click += new System.EventHandler(this.toolStripPenSize_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_backgroundtitle;
            this.pictureBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox6.Location = new System.Drawing.Point(0, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(125, 39);
            this.pictureBox6.TabIndex = 1;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox6_Paint);
            // 
            // toolStripButtonSelect
            // 
            this.toolStripButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelect.Image")));
            this.toolStripButtonSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelect.Name = "toolStripButtonSelect";
            this.toolStripButtonSelect.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonSelect.Text = "Select";
            this.toolStripButtonSelect.Click += new System.EventHandler(this.toolStripSelect_Click);
            // 
            // toolStripButtonMoveDown
            // 
            this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveDown.Image")));
            this.toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
            this.toolStripButtonMoveDown.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonMoveDown.Text = "Mettre à l'arrière plan";
            this.toolStripButtonMoveDown.ToolTipText = "Move Back";
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonBack_Click);
            // 
            // toolStripButtonMoveUp
            // 
            this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveUp.Image")));
            this.toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonMoveUp.Text = "Mettre au premier plan";
            this.toolStripButtonMoveUp.ToolTipText = "Move Front";
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonFront_Click);
            // 
            // toolStripButton_Move
            // 
            this.toolStripButton_Move.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Move.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Move.Image")));
            this.toolStripButton_Move.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Move.Name = "toolStripButton_Move";
            this.toolStripButton_Move.Size = new System.Drawing.Size(40, 39);
            this.toolStripButton_Move.Text = "toolStripButton9";
            this.toolStripButton_Move.ToolTipText = "Move";
            this.toolStripButton_Move.Click += new System.EventHandler(this.toolStripButtonMove_Click);
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
            this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Size = new System.Drawing.Size(40, 39);
            this.toolStripButton17.Text = "Zoom -";
            this.toolStripButton17.ToolTipText = "Zoom Out";
            this.toolStripButton17.Click += new System.EventHandler(this.toolStripButtonZoomM_Click);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton16.Image")));
            this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Size = new System.Drawing.Size(40, 39);
            this.toolStripButton16.Text = "Zoom +";
            this.toolStripButton16.ToolTipText = "Zoom In";
            this.toolStripButton16.Click += new System.EventHandler(this.toolStripButtonZoomP_Click);
            // 
            // toolStrip_Delete
            // 
            this.toolStrip_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_Delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_Delete.Image")));
            this.toolStrip_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Delete.Name = "toolStrip_Delete";
            this.toolStrip_Delete.Size = new System.Drawing.Size(40, 39);
            this.toolStrip_Delete.Text = "toolStripButton8";
            this.toolStrip_Delete.ToolTipText = "Delete";
            this.toolStrip_Delete.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_backgroundtitle;
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox5.Location = new System.Drawing.Point(0, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(125, 39);
            this.pictureBox5.TabIndex = 1;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox5_Paint);
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNew.Image")));
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonNew.Text = "New project";
            this.toolStripButtonNew.ToolTipText = "New Project";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonOpen.Text = "Open Project";
            this.toolStripButtonOpen.ToolTipText = "Open Project";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonSave.Text = "Save Project";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonPhoto
            // 
            this.toolStripButtonPhoto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPhoto.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPhoto.Image")));
            this.toolStripButtonPhoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPhoto.Name = "toolStripButtonPhoto";
            this.toolStripButtonPhoto.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonPhoto.Text = "Importer une photo";
            this.toolStripButtonPhoto.ToolTipText = "Import Picture";
            this.toolStripButtonPhoto.Click += new System.EventHandler(this.toolStripButtonAddPicture_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonPrint.Text = "toolStripButton7";
            this.toolStripButtonPrint.ToolTipText = "Print Project";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripButtonPanier
            // 
            this.toolStripButtonPanier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPanier.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPanier.Image")));
            this.toolStripButtonPanier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPanier.Name = "toolStripButtonPanier";
            this.toolStripButtonPanier.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonPanier.Text = "Générer le panier";
            this.toolStripButtonPanier.ToolTipText = "Create Basket";
            this.toolStripButtonPanier.Click += new System.EventHandler(this.toolStripButtonPanier_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_backgroundtitle;
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(125, 39);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_backgroundsep;
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox3.Location = new System.Drawing.Point(0, 248);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(200, 12);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // button8
            // 
            this.button8.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.ppicto_objets;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.Location = new System.Drawing.Point(108, 112);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(62, 62);
            this.button8.TabIndex = 4;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.ppicto_domo;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.Location = new System.Drawing.Point(108, 180);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(62, 62);
            this.button7.TabIndex = 6;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.ppicto_balises;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.Location = new System.Drawing.Point(29, 112);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(62, 62);
            this.button6.TabIndex = 3;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.ppicto_spot;
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.Location = new System.Drawing.Point(108, 44);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(62, 62);
            this.button5.TabIndex = 2;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.ppicto_encastre;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.Location = new System.Drawing.Point(29, 44);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(62, 62);
            this.button4.TabIndex = 1;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.ppicto_connectique;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.Location = new System.Drawing.Point(29, 180);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(62, 62);
            this.button3.TabIndex = 5;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.b_backgroundtitle;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(200, 39);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            // 
            // DrawingZone
            // 
            this.DrawingZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DrawingZone.BackColor = System.Drawing.Color.White;
            this.DrawingZone.Location = new System.Drawing.Point(131, 0);
            this.DrawingZone.Name = "DrawingZone";
            this.DrawingZone.Size = new System.Drawing.Size(828, 535);
            this.DrawingZone.TabIndex = 18;
            this.DrawingZone.TabStop = false;
            this.DrawingZone.WaitOnLoad = true;
            this.DrawingZone.Click += new System.EventHandler(this.DrawingZone_Click);
            this.DrawingZone.DragDrop += new System.Windows.Forms.DragEventHandler(this.DrawingZone_DragDrop);
            this.DrawingZone.DragEnter += new System.Windows.Forms.DragEventHandler(this.DrawingZone_DragEnter);
            this.DrawingZone.DragOver += new System.Windows.Forms.DragEventHandler(this.DrawingZone_DragOver);
            this.DrawingZone.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawingZone_Paint);
            this.DrawingZone.DoubleClick += new System.EventHandler(this.DrawingZone_DoubleClick);
            this.DrawingZone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawingZone_MouseDown);
            this.DrawingZone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawingZone_MouseMove);
            this.DrawingZone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawingZone_MouseUp);
            // 
            // toolStripSelect
            // 
            this.toolStripSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSelect.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSelect.Image")));
            this.toolStripSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSelect.Name = "toolStripSelect";
            this.toolStripSelect.Size = new System.Drawing.Size(28, 24);
            this.toolStripSelect.Text = "◄";
            // 
            // toolStripLine
            // 
            this.toolStripLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLine.Image")));
            this.toolStripLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLine.Name = "toolStripLine";
            this.toolStripLine.Size = new System.Drawing.Size(40, 24);
            this.toolStripLine.Text = "Line";
            // 
            // toolStripRectangle
            // 
            this.toolStripRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRectangle.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRectangle.Image")));
            this.toolStripRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRectangle.Name = "toolStripRectangle";
            this.toolStripRectangle.Size = new System.Drawing.Size(79, 24);
            this.toolStripRectangle.Text = "Rectangle";
            // 
            // toolStripEllipse
            // 
            this.toolStripEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripEllipse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEllipse.Image")));
            this.toolStripEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripEllipse.Name = "toolStripEllipse";
            this.toolStripEllipse.Size = new System.Drawing.Size(56, 24);
            this.toolStripEllipse.Text = "Ellipse";
            // 
            // toolStripButtonAddPicture
            // 
            this.toolStripButtonAddPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAddPicture.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddPicture.Image")));
            this.toolStripButtonAddPicture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddPicture.Name = "toolStripButtonAddPicture";
            this.toolStripButtonAddPicture.Size = new System.Drawing.Size(105, 24);
            this.toolStripButtonAddPicture.Text = "Ajouter Photo";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 24);
            this.toolStripSplitButton1.Text = " █";
            // 
            // toolStripButtonBrush
            // 
            this.toolStripButtonBrush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonBrush.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBrush.Image")));
            this.toolStripButtonBrush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBrush.Name = "toolStripButtonBrush";
            this.toolStripButtonBrush.Size = new System.Drawing.Size(30, 24);
            this.toolStripButtonBrush.Text = " ■";
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDelete.Image")));
            this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.Size = new System.Drawing.Size(57, 24);
            this.toolStripDelete.Text = "Delete";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(40, 39);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButtonFront
            // 
            this.toolStripButtonFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFront.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFront.Image")));
            this.toolStripButtonFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFront.Name = "toolStripButtonFront";
            this.toolStripButtonFront.Size = new System.Drawing.Size(60, 24);
            this.toolStripButtonFront.Text = "Devant";
            // 
            // toolStripButtonBack
            // 
            this.toolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBack.Image")));
            this.toolStripButtonBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBack.Name = "toolStripButtonBack";
            this.toolStripButtonBack.Size = new System.Drawing.Size(58, 24);
            this.toolStripButtonBack.Text = "Arrière";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(40, 39);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButtonZoomP
            // 
            this.toolStripButtonZoomP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomP.Image")));
            this.toolStripButtonZoomP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomP.Name = "toolStripButtonZoomP";
            this.toolStripButtonZoomP.Size = new System.Drawing.Size(23, 24);
            this.toolStripButtonZoomP.Text = "+";
            // 
            // toolStripButtonZoomM
            // 
            this.toolStripButtonZoomM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomM.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomM.Image")));
            this.toolStripButtonZoomM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomM.Name = "toolStripButtonZoomM";
            this.toolStripButtonZoomM.Size = new System.Drawing.Size(23, 24);
            this.toolStripButtonZoomM.Text = "-";
            // 
            // toolStripButtonMove
            // 
            this.toolStripButtonMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMove.Image")));
            this.toolStripButtonMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMove.Name = "toolStripButtonMove";
            this.toolStripButtonMove.Size = new System.Drawing.Size(40, 39);
            this.toolStripButtonMove.Text = "toolStripButton5";
            // 
            // FormDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1169, 648);
            this.Controls.Add(this.btimg_Tuto);
            this.Controls.Add(this.btimg_Video1);
            this.Controls.Add(this.bt_Tuto);
            this.Controls.Add(this.bt_Video1);
            this.Controls.Add(this.sep_Tuto);
            this.Controls.Add(this.sep_vid1);
            this.Controls.Add(this.bt_Video2);
            this.Controls.Add(this.sep_vid2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panelBas);
            this.Controls.Add(this.btimg_Video2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(452, 329);
            this.Name = "FormDesigner";
            this.Text = "Easy Connect Designer";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Activated += new System.EventHandler(this.FormDesigner_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDesigner_FormClosing);
            this.Load += new System.EventHandler(this.FormDesigner_Load);
            this.ResizeEnd += new System.EventHandler(this.FormDesigner_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormDesigner_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDesigner_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormDesigner_KeyUp);
            this.Resize += new System.EventHandler(this.FormDesigner_Resize);
            this.panel1.ResumeLayout(false);
            this.panelLeftTools.ResumeLayout(false);
            this.panelDesign.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.panelOutils.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panelParameters.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelRightBar.ResumeLayout(false);
            this.panelFamille.ResumeLayout(false);
            this.panelListComponents.ResumeLayout(false);
            this.panelBas.ResumeLayout(false);
            this.panelFootRight.ResumeLayout(false);
            this.panelFootLeft.ResumeLayout(false);
            this.panelPages.ResumeLayout(false);
            this.panelPages.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sep_Tuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sep_vid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sep_vid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatutsConnexions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingZone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
