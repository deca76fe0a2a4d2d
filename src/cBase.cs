/*
 * Saves and reloads the designer's data: baskets and quotes go out as semicolon-separated text,
 * multi-page drawings and the article database go to and from XML, and language label files are
 * read line by line. SaveProjet and the WriteElement overloads write the element names that
 * OpenProjet and SetElement read back. SaveArticles and WriteArticle pair with GetListeArticles
 * and SetArticle in the same way. Each XML reader makes one forward pass with XmlTextReader, and
 * the most recently opened element name decides which property a text node sets. OpenProjet,
 * LoadConnexionList and GetListeArticles catch errors and return what they had finished, whereas
 * ImportArticleFromTxt rethrows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Holds no state of its own. It reads shared settings from Program.lang, Program.user,
    /// cServices.AppFolder and cUpdate.LocalBD_Version.
    /// </summary>
    internal static class cBase
    {
        /// <summary>
        /// Writes one header row of translated column titles. Each basket entry then becomes a row
        /// of quoted reference, label and quantity, in the key order of the sorted dictionary.
        /// Values are written as they are, with no escaping of quotes or semicolons inside them.
        /// </summary>
        public static void ExportBasketToExcel(ref SortedDictionary<string, cPanierElt> _basket, string filename)
        {
            // The false argument overwrites any existing file instead of appending to it.
            StreamWriter sw = new StreamWriter(filename, false );
            // The column titles are looked up in the current language table, so the header follows
            // the language chosen in the application.
            string sRef = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE5");
            string sLib = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE6");
            string sQte = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE7");
            string sPuis = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE5");
            string sPrixTTC = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE6");

            // Every field is wrapped in double quotes and the fields are joined by semicolons,
            // which spreadsheet programs can split into columns.
            sw.WriteLine("\"" + sRef + "\";\"" + sLib + "\";\"" + sQte + "\";\"" + sPuis + "\";\"" + sPrixTTC + "\"");

            foreach (cPanierElt elt in _basket.Values)
            {
                sw.WriteLine("\"" + elt.Ref + "\";\"" + elt.Lib + "\";\"" + elt.Quantite + "\"");
            }

            // Close flushes the buffered rows to disk. Until this call, the file may be
            // incomplete.
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Quote overload with a four-column layout: reference, label, quantity and total including
        /// tax. Each section adds one row holding only its name in the label column, followed by
        /// one row per quote line. For example, two sections with three and two lines produce a
        /// header and seven rows.
        /// </summary>
        public static void ExportBasketToExcel(ref cDevis _basket, string filename)
        {
            StreamWriter sw = new StreamWriter(filename, false );
            string sRef = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE5");
            string sLib = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE6");
            string sQte = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE7");
            string sPuis = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE5");
            string sPrixTTC = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE6");

            sw.WriteLine("\"" + sRef + "\";\"" + sLib + "\";\"" + sQte + "\";\"" + sPrixTTC + "\"");

            foreach (cSectionDevis section in _basket.listSection)
            {
                // The section row leaves the reference, quantity and total cells empty, so it
                // reads as a heading between the article rows.
                sw.WriteLine("\"\";\"" + section.sectionname + "\";\"\";\"\"");
                foreach (cLigneDevis ligne in section.liste)
                {

                    // Quantity and total are turned to text with ToString, and each row ends up in
                    // the same four-column layout as the header.
                    sw.WriteLine("\"" + ligne.refArticle + "\";\"" + ligne.libelleArticle + "\";\"" + ligne.quantite.ToString() + "\";\"" + ligne.totalttc.ToString() + "\"");

                }
            }

            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Rebuilds the pages of a project file, with one cElementsList per Tab. Shapes are created
        /// when their element opens and filled from the text nodes that follow. They are added to
        /// the current page when they close. Connections are resolved against the shapes already
        /// read into the same page, so they must come after those shapes in the file, as SaveProjet
        /// writes them. If no Tab ever closes, the page being built is still returned as the only
        /// page.
        /// </summary>
        public static List<cElementsList> OpenProjet(string _fic, string _appRoot)
        {
            // Remembers which of Tab, Element or Connexion was opened last. It is not reset when
            // an element closes, so every later text node is routed to that section until another
            // of the three opens.
            string currBalise = "";
            List<cElementsList> values = new List<cElementsList>();
            // The page being filled. It is replaced by a fresh list each time a Tab closes.
            cElementsList valuesTab = new cElementsList();

            // Connection state: connectPoint is the endpoint being built, connectPointIndex counts
            // the endpoints resolved in the current connection, and addLine turns false when any
            // endpoint names an element that cannot be found.
            cPointAccroche connectPoint = null;
            int connectPointIndex = 0;
            bool addLine = true;
            cConnections myLine = null;

            XmlTextReader rdr = new XmlTextReader(_fic);
            // With no resolver, the reader does not fetch external resources such as DTDs that the
            // file refers to.
            rdr.XmlResolver = null;

            try
            {

                string NodeName = "";
                cElement myElt = null;

                while (rdr.Read())
                {
                    switch (rdr.NodeType)
                    {
                        case XmlNodeType.Element:
                            // The name is kept after the element opens, so the next text node is
                            // taken as that element's value. An empty element such as <Tag/>
                            // produces no text node and leaves the property at its default.
                            NodeName = rdr.Name;
                            //detection element
                            if (NodeName == "Tab") currBalise = "Tab";
                            else if (NodeName == "Element") currBalise = "Element";
                            else if (NodeName == "Connexion") { currBalise = "Connexion"; myLine = new cConnections(); }

                            // Shape names are recognised only inside the Element section. Each one
                            // starts a new object, and later text nodes fill that object until the
                            // next shape begins.
                            if (currBalise == "Element")
                            {
                                if (NodeName == "Rectangle") myElt = new cRectangle();
                                else if (NodeName == "Ellipse") myElt = new cEllipse();
                                else if (NodeName == "Picture") myElt = new cPicture();
                                else if (NodeName == "Lines") myElt = new cLines();
                                else if (NodeName == "Cable") myElt = new cCable();
                                else if (NodeName == "Composant") { myElt = new cComposant(); ((cComposant)myElt).AllowResize = true; }
                                else if (NodeName == "Texte") myElt = new cTexte();
                            }

                            break;
                        case XmlNodeType.Text:

                            // Text before the first shape element has no target, so the null check
                            // skips it.
                            if (currBalise == "Element")
                            {
                                if (myElt != null)
                                    SetElement(ref myElt, NodeName, rdr.Value);
                            }
                            else if (currBalise == "Tab")
                            {
                                // In the Tab section only the page name is read. Other text there
                                // is ignored.
                                if (NodeName == "tabname") valuesTab.tabname = rdr.Value;
                            }
                            else if (currBalise == "Connexion")
                            {
                                if (NodeName == "EltOrder")
                                {
                                    // Int32.Parse throws on a non-numeric order, and the outer
                                    // catch then ends the whole load. A found element yields a new
                                    // endpoint with hand 0, which a following Hand value can
                                    // overwrite.
                                    cElement ElementOrder = valuesTab.GetByOrder(Int32.Parse(rdr.Value));
                                    if (ElementOrder != null)
                                    {
                                        connectPoint = new cPointAccroche(ElementOrder, 0);
                                        connectPointIndex++;
                                    }
                                    else
                                    {
                                        // One missing element is enough to drop the whole
                                        // connection when the Connexion closes.
                                        addLine = false;
                                    }
                                }
                                else if (NodeName == "Hand" && connectPoint != null) { connectPoint._hand = Int32.Parse(rdr.Value); }

                            }

                            break;

                        case XmlNodeType.EndElement:

                            // Every closing tag is echoed to the console as a trace of the parse.
                            System.Console.Write("</" + rdr.Name);
                            System.Console.WriteLine(">");

                            // A shape's closing tag marks it as complete. Only here is it added to
                            // the page.
                            if(rdr.Name == "Rectangle" 
                                || rdr.Name == "Ellipse" 
                                || rdr.Name == "Picture" 
                                || rdr.Name == "Lines"
                                || rdr.Name == "Cable"
                                || rdr.Name == "Composant"
                                || rdr.Name == "Texte")
                            {
                                
                                if (myElt != null)
                                {
                                    // Only the file name of each image path is kept, and it is
                                    // joined to the application's images folder. For example,
                                    // "lamp.png" with root "D:\App" becomes
                                    // "D:\App\images\lamp.png". The lit-image path was derived in
                                    // SetElement as "O" plus the file name, so it becomes
                                    // "D:\App\images\Olamp.png". ChargeImage runs only after all
                                    // three paths are rebased.
                                    if (rdr.Name == "Composant")
                                    {
                                        //changement des chemins
                                        if (((cComposant)myElt).ImgPath != null)
                                            ((cComposant)myElt).ImgPath = _appRoot + "\\images\\" + getFileNameFromPath(((cComposant)myElt).ImgPath);
                                        if (((cComposant)myElt).ImgPathDessin != null)
                                            ((cComposant)myElt).ImgPathDessin = _appRoot + "\\images\\" + getFileNameFromPath(((cComposant)myElt).ImgPathDessin);
                                        if (((cComposant)myElt).ImgPathAllume != null)
                                            ((cComposant)myElt).ImgPathAllume = _appRoot + "\\images\\" + getFileNameFromPath(((cComposant)myElt).ImgPathAllume);
                                        ((cComposant)myElt).ChargeImage();
                                    }

                                    // Cable images are rebased the same way, but no image is
                                    // loaded here.
                                    if (rdr.Name == "Cable" && ((cCable)myElt).ImgPath != null)
                                        ((cCable)myElt).ImgPath = _appRoot + "\\images\\" + getFileNameFromPath(((cCable)myElt).ImgPath);

                                    // The shape is added even if some of its properties failed to
                                    // parse, because SetElement swallows its own errors.
                                    valuesTab.AddItem(myElt);
                                }
                            }
                            // Closing a Tab stores the finished page and starts an empty one for
                            // the next Tab.
                            if (rdr.Name == "Tab")
                            {
                                values.Add(valuesTab);
                                valuesTab = new cElementsList();
                            }
                            // addLine and the end count are reset whether or not the line was
                            // kept, so one bad connection does not discard or turn round the
                            // following ones.
                            if (rdr.Name == "Connexion")
                            {
                                // With the non-short-circuit &, both sides are evaluated. A null
                                // line means no Connexion opened, so there is nothing to add.
                                if(myLine != null & addLine)
                                    valuesTab.ConnectElt.Add(myLine);
                                addLine = true;
                                connectPointIndex = 0;
                            }
                            else if (rdr.Name == "PointAccroche")
                            {
                                // The first resolved endpoint becomes _E1 and the second becomes
                                // _E2, after which the counter restarts. If the first order is not
                                // found, the counter is not raised, so the second endpoint lands
                                // in _E1. That line is dropped anyway because addLine is false.
                                // Clearing connectPoint stops a later Hand from changing an
                                // endpoint that is already stored.
                                if (connectPointIndex == 1) myLine._E1 = connectPoint;
                                if (connectPointIndex == 2) { myLine._E2 = connectPoint; connectPointIndex = 0; }
                                connectPoint = null;
                            }

                            break;
                    }
                }
                // A file with no closed Tab, for example one that holds only elements, still gives
                // one page. It is named "Page 1" when no tabname was read.
                if (values.Count == 0)
                {
                    if (valuesTab.tabname == null) valuesTab.tabname = "Page 1";
                    values.Add(valuesTab);
                }

                rdr.Close();
                return values;
            }
            catch (Exception)
            {
                // On any error, only the pages whose Tab had already closed are returned. The page
                // in progress is left out, and the list may be empty.
                rdr.Close();
                return values;
            }
        }
        /// <summary>
        /// Reads only the connections of a file and resolves every EltOrder against the one list it
        /// is given, whatever Tab the connection sits in. Endpoints are paired as in OpenProjet,
        /// and the connections that completed are returned even when reading fails partway.
        /// </summary>
        public static cConnectionsList LoadConnexionList(cElementsList _eltList, string _fic)
        {
            cConnectionsList values = new cConnectionsList();
            cPointAccroche connectPoint = null;
            // A Connexion whose EltOrder names no element is dropped, and addLine and the end
            // count are reset when the Connexion closes so the next one starts out valid.
            int connectPointIndex = 0;
            bool addLine = true;

            XmlTextReader rdr = new XmlTextReader(_fic);
            rdr.XmlResolver = null;

            try
            {
                string NodeName = "";
                cConnections myLine = null;

                while (rdr.Read())
                {
                    switch (rdr.NodeType)
                    {
                        case XmlNodeType.Element:

                            NodeName = rdr.Name;
                            // Each Connexion starts a new line object. Its endpoints are filled as
                            // PointAccroche elements close.
                            if (NodeName == "Connexion") myLine = new cConnections();
                            break;
                        case XmlNodeType.Text:

                            // There is no section tracking here, so EltOrder and Hand values
                            // anywhere in the file are used.
                            if (NodeName == "EltOrder")
                            {
                                //verif existance Element
                                cElement ElementOrder = _eltList.GetByOrder(Int32.Parse(rdr.Value));
                                if (ElementOrder != null)
                                {
                                    connectPoint = new cPointAccroche(ElementOrder, 0);
                                    connectPointIndex++;
                                }
                                else
                                {
                                    addLine = false;
                                }
                            }
                            else if (NodeName == "Hand" && connectPoint != null) { connectPoint._hand = Int32.Parse(rdr.Value); }

                            break;

                        case XmlNodeType.EndElement:

                            System.Console.Write("</" + rdr.Name);
                            System.Console.WriteLine(">");

                            if (rdr.Name == "Connexion")
                            {
                                // A connection is added only if it was opened and all of its
                                // endpoint orders were found.
                                if (myLine != null & addLine)
                                    values.Add(myLine);
                                addLine = true;
                                connectPointIndex = 0;
                            }
                            else if (rdr.Name == "PointAccroche")
                            {
                                // The same counting as in OpenProjet: the first found endpoint
                                // goes to _E1 and the second to _E2.
                                if (connectPointIndex == 1) myLine._E1 = connectPoint;
                                if (connectPointIndex == 2) { myLine._E2 = connectPoint; connectPointIndex = 0; }
                                connectPoint = null;
                            }

                            break;
                    }
                }

                rdr.Close();
                return values;
            }
            catch (Exception)
            {
                // A parse error ends the read, and the connections completed so far are returned.
                rdr.Close();
                return values;
            }
        }
        /// <summary>
        /// Applies one saved property, named by its element, to a shape. Common properties are
        /// checked first, then the ones for the shape's exact runtime type. Any parse error is
        /// written to the console and leaves that property unchanged, so loading continues. Numbers
        /// are parsed with the current culture, as WritePropElement formats them, so a file reloads
        /// as written only under a matching culture.
        /// </summary>
        private static void SetElement(ref cElement _e, string _prop, string _value)
        {
            try
            {
                if (_prop == "X") _e.X = Single.Parse(_value);
                else if (_prop == "Y") _e.Y = Single.Parse(_value);
                else if (_prop == "Width") _e.Width = Single.Parse(_value);
                else if (_prop == "Height") _e.Height = Single.Parse(_value);
                else if (_prop == "Order") _e.Order = Int32.Parse(_value);
                else if (_prop == "Tag") _e.Tag = _value;
                else if (_prop == "PenColor") _e.pen = new Pen(Color.FromArgb(Int32.Parse(_value)));
                else if (_prop == "PenWidth") _e.pen.Width = Single.Parse(_value);
                else if (_prop == "BrushColor") _e.brush = new SolidBrush(Color.FromArgb(Int32.Parse(_value)));
                else if (_prop == "idPack") _e.idPack = Int32.Parse(_value);
                else if (_prop == "inPack") _e.inPack = Boolean.Parse(_value);
                else if (_prop == "refPack") _e.refPack = _value;

                // The check uses the exact type, so a subclass of these shapes would get none of
                // the type-specific properties.
                if (_e.GetType() == typeof(cPicture))
                {
                    if (_prop == "filepath") ((cPicture)_e).filepath = _value;
                }

                if (_e.GetType() == typeof(cLines))
                {
                    if (_prop == "Point")
                    {
                        // A point is stored as "x;y". Under a culture with comma decimals,
                        // "12,5;40" gives (12.5, 40). A value with no semicolon throws at
                        // coord[1], and only that point is lost.
                        string[] coord = _value.Split(';');
                        ((cLines)_e).Add(new PointF(Single.Parse(coord[0]), Single.Parse(coord[1])));
                    }
                }
                if (_e.GetType() == typeof(cCable))
                {
                    if (_prop == "CableRef") ((cCable)_e).Ref = _value;
                    if (_prop == "CableImgPath") ((cCable)_e).ImgPath = _value;
                    // A length that does not parse is set to 0.
                    if (_prop == "CableLong") if (!Double.TryParse(_value, out ((cCable)_e).Long)) ((cCable)_e).Long = 0;
                    if (_prop == "CableUnit") ((cCable)_e).Unit = _value;
                    if (_prop == "Point")
                    {
                        string[] coord = _value.Split(';');
                        ((cCable)_e).Add(new PointF(Single.Parse(coord[0]), Single.Parse(coord[1])));
                    }
                }
                if (_e.GetType() == typeof(cComposant))
                {
                    if (_prop == "ComposantRef") ((cComposant)_e).Ref = _value;
                    if (_prop == "ComposantRefOption") ((cComposant)_e).RefOption = _value;
                    if (_prop == "ComposantCouleur") ((cComposant)_e).Couleur = Double.Parse(_value);
                    // Reading the main image also sets the lit image to the same name with an "O"
                    // in front, for example "lamp.png" and "Olamp.png". The ComposantImgAllumePath
                    // element written on save is not read here.
                    if (_prop == "ComposantImgPath")
                    {
                        ((cComposant)_e).ImgPath = _value;
                        ((cComposant)_e).ImgPathAllume = "O" + _value;
                    }
                    if (_prop == "ComposantImgDessinPath") ((cComposant)_e).ImgPathDessin = _value;
                    // Setting the flag initialises the wire input. WireX and WireY then each
                    // replace one coordinate and keep the other, so they rely on hasWire coming
                    // first, as the saver writes it.
                    if (_prop == "hasWire") { ((cComposant)_e).hasWire = Boolean.Parse(_value); ((cComposant)_e).InitWireInput(); }
                    if (_prop == "WireX") { ((cComposant)_e).SetHandWire(new PointF(Single.Parse(_value), ((cComposant)_e).GetHandWire().Y)); }
                    if (_prop == "WireY") { ((cComposant)_e).SetHandWire(new PointF(((cComposant)_e).GetHandWire().X, Single.Parse(_value))); }
                    // Same order rule for the output wire: hasWireOutput before WireOutputX and
                    // WireOutputY.
                    if (_prop == "hasWireOutput") { ((cComposant)_e).hasWireOutput = Boolean.Parse(_value); ((cComposant)_e).InitWireOutput(); }
                    if (_prop == "WireOutputX") { ((cComposant)_e).SetHandWireOutput(new PointF(Single.Parse(_value), ((cComposant)_e).GetHandWireOutput().Y)); }
                    if (_prop == "WireOutputY") { ((cComposant)_e).SetHandWireOutput(new PointF(((cComposant)_e).GetHandWireOutput().X, Single.Parse(_value))); }
                }
                if (_e.GetType() == typeof(cTexte))
                {
                    if (_prop == "text") ((cTexte)_e).text = _value;
                    // The font name creates a 12 point font. Size and style are rebuilt from it
                    // later, in the order the saver writes them: name, size, then style.
                    if (_prop == "fontname")
                    {
                        Font myFont;
                        try
                        {
                            myFont = new Font(_value, 12f);
                        }
                        catch (Exception)
                        {
                            myFont = new Font("Arial", 12f);
                        }
                        ((cTexte)_e).font = myFont;
                    }
                    if (_prop == "fontcolor") ((cTexte)_e).fontcolor = new SolidBrush(Color.FromArgb(Int32.Parse(_value)));
                    // The size keeps the current font's name. If no font exists yet, the null
                    // access is caught and the font falls back to Arial 12.
                    if (_prop == "fontsize")
                    {
                        Font myFont;
                        try
                        {
                            myFont = new Font(((cTexte)_e).font.Name, Single.Parse(_value));
                        }
                        catch (Exception)
                        {
                            myFont = new Font("Arial", 12f);
                        }
                        ((cTexte)_e).font = myFont;
                    }
                    // The value is the text of FontStyle.ToString, for example "Bold, Italic",
                    // which gives Bold|Italic. Only these three flags are recognised, so any other
                    // style reverts to Regular.
                    if (_prop == "fontstyle")
                    {
                        Font myFont;
                        FontStyle myFontStyle = FontStyle.Regular;
                        if (_value.IndexOf("Bold") >= 0) myFontStyle = myFontStyle | FontStyle.Bold;
                        if (_value.IndexOf("Italic") >= 0) myFontStyle = myFontStyle | FontStyle.Italic;
                        if (_value.IndexOf("Underline") >= 0) myFontStyle = myFontStyle | FontStyle.Underline;

                        try
                        {
                            // Name and size come from the font built so far, which is why style
                            // must be applied last.
                            myFont = new Font(((cTexte)_e).font.Name, ((cTexte)_e).font.Size, myFontStyle);
                        }
                        catch (Exception)
                        {
                            myFont = new Font("Arial", 12f);
                        }
                        ((cTexte)_e).font = myFont;
                    }
                    // An alignment that does not parse falls back to 0.
                    if (_prop == "alignement")
                    {
                        try
                        {
                            ((cTexte)_e).alignement = Int32.Parse(_value);
                        }
                        catch (Exception)
                        {
                            ((cTexte)_e).alignement = 0;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Only the message is printed, and the element keeps whatever values were set
                // before the failure.
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Writes a Tabs root with one Tab per page. Each Tab holds its name and a single Element
        /// block. That block lists every shape, then every connection, an order OpenProjet needs to
        /// resolve connection endpoints. Shapes are matched by exact type, so an element of any
        /// other type is left out of the file without notice.
        /// </summary>
        public static void SaveProjet(ref List<cElementsList> _tabelt, string _fic)
        {
            //démarrage du fichier
            XmlTextWriter xmldoc = new XmlTextWriter(_fic, Encoding.UTF8);
            // False writes standalone="no" in the XML declaration.
            xmldoc.WriteStartDocument(false);
            // Indentation applies to everything written after this point.
            xmldoc.Formatting = Formatting.Indented;
            xmldoc.WriteComment("FICHIER PROJET EASY CONNECT v1.0");
            xmldoc.WriteStartElement("Tabs");
            foreach (cElementsList _elt in _tabelt)
            {
                xmldoc.WriteStartElement("Tab");
                xmldoc.WriteElementString("tabname", _elt.tabname);
                // Shapes and connections share one Element block. The reader tells them apart
                // because opening Connexion switches its section.
                xmldoc.WriteStartElement("Element");
                foreach (cElement element in _elt.Items())
                {
                    if (element.GetType() == typeof(cRectangle)) WriteElement(ref xmldoc, (cRectangle)element);
                    else if (element.GetType() == typeof(cEllipse)) WriteElement(ref xmldoc, (cEllipse)element);
                    else if (element.GetType() == typeof(cPicture)) WriteElement(ref xmldoc, (cPicture)element);
                    else if (element.GetType() == typeof(cLines)) WriteElement(ref xmldoc, (cLines)element);
                    else if (element.GetType() == typeof(cCable)) WriteElement(ref xmldoc, (cCable)element);
                    else if (element.GetType() == typeof(cComposant)) WriteElement(ref xmldoc, (cComposant)element);
                    else if (element.GetType() == typeof(cTexte)) WriteElement(ref xmldoc, (cTexte)element);
                }

                // Connections follow all shapes of the page, so every EltOrder refers to a shape
                // the reader has already added.
                foreach (cConnections c in _elt.ConnectElt.Items())
                {
                    WriteElement(ref xmldoc, c);
                }

                // The first call closes the Element block and the second closes the Tab.
                xmldoc.WriteEndElement();
                xmldoc.WriteEndElement();
            }
            
            xmldoc.WriteEndElement();
            // Close ends any open elements, writes the rest of the buffer and releases the file.
            xmldoc.Close();
        }
        /// <summary>
        /// Both endpoints must be set. WritePropPointAccroche reads the element behind each one.
        /// </summary>
        private static void WriteElement(ref XmlTextWriter _fic, cConnections _c)
        {
            _fic.WriteStartElement("Connexion");
            WritePropPointAccroche(ref _fic, _c._E1);
            WritePropPointAccroche(ref _fic, _c._E2);
            _fic.WriteEndElement();
        }
        private static void WriteElement(ref XmlTextWriter _fic, cRectangle _e)
        {
            _fic.WriteStartElement("Rectangle");
            WritePropElement(ref _fic, (cElement)_e);
            _fic.WriteEndElement();
        }
        /// <summary>
        /// The font colour must be a SolidBrush for the cast to succeed. Style is written after
        /// name and size because SetElement rebuilds the font from the name and size read before
        /// it.
        /// </summary>
        private static void WriteElement(ref XmlTextWriter _fic, cTexte _e)
        {
            _fic.WriteStartElement("Texte");
            WritePropElement(ref _fic, (cElement)_e);
            _fic.WriteElementString("text", _e.text);
            _fic.WriteElementString("fontname", _e.font.Name);
            _fic.WriteElementString("fontsize", _e.font.Size.ToString());
            _fic.WriteElementString("fontcolor", ((SolidBrush)_e.fontcolor).Color.ToArgb().ToString());
            _fic.WriteElementString("alignement", _e.alignement.ToString());
            _fic.WriteElementString("fontstyle", _e.font.Style.ToString());
            _fic.WriteEndElement();
        }
        private static void WriteElement(ref XmlTextWriter _fic, cEllipse _e)
        {
            _fic.WriteStartElement("Ellipse");
            WritePropElement(ref _fic, (cElement)_e);
            _fic.WriteEndElement();
        }
        /// <summary>
        /// The picture path is written in full and is not rebased on reload, unlike component and
        /// cable images.
        /// </summary>
        private static void WriteElement(ref XmlTextWriter _fic, cPicture _e)
        {
            _fic.WriteStartElement("Picture");
            WritePropElement(ref _fic, (cElement)_e);
            _fic.WriteElementString("filepath", _e.filepath);
            _fic.WriteEndElement();
        }
        /// <summary>
        /// Each point gets its own LinesPoint wrapper holding "x;y". The reader ignores the wrapper
        /// and takes the point from the inner Point element.
        /// </summary>
        private static void WriteElement(ref XmlTextWriter _fic, cLines _e)
        {
            _fic.WriteStartElement("Lines");
            WritePropElement(ref _fic, (cElement)_e);
            foreach (PointF p in _e.GetPoints())
            {
                _fic.WriteStartElement("LinesPoint");
                _fic.WriteElementString("Point", p.X.ToString() + ";" + p.Y.ToString());
                _fic.WriteEndElement();
            }
            _fic.WriteEndElement();
        }
        private static void WriteElement(ref XmlTextWriter _fic, cCable _e)
        {
            _fic.WriteStartElement("Cable");
            WritePropElement(ref _fic, (cElement)_e);
            _fic.WriteElementString("CableRef", _e.Ref);
            // Only the file name is stored. OpenProjet joins it to the application's images folder
            // on reload.
            _fic.WriteElementString("CableImgPath", getFileNameFromPath(_e.ImgPath));
            _fic.WriteElementString("CableLong", _e.Long.ToString());
            _fic.WriteElementString("CableUnit", _e.Unit);
            // Pack data is written here and for components only. Other shapes never save it,
            // though SetElement would read it for any shape.
            _fic.WriteElementString("idPack", _e.idPack.ToString());
            _fic.WriteElementString("inPack", _e.inPack.ToString());
            _fic.WriteElementString("refPack", _e.refPack);
            foreach (PointF p in _e.GetPoints())
            {
                _fic.WriteStartElement("LinesPoint");
                _fic.WriteElementString("Point", p.X.ToString() + ";" + p.Y.ToString());
                _fic.WriteEndElement();
            }
            _fic.WriteEndElement();
        }
        /// <summary>
        /// Images are stored as bare file names. Wire coordinates are written only when the
        /// matching flag is true, and each flag comes before its coordinates so SetElement
        /// initialises the wire before setting its position.
        /// </summary>
        private static void WriteElement(ref XmlTextWriter _fic, cComposant _e)
        {
            _fic.WriteStartElement("Composant");
            WritePropElement(ref _fic, (cElement)_e);
            _fic.WriteElementString("ComposantRef", _e.Ref);
            _fic.WriteElementString("ComposantRefOption", _e.RefOption);
            _fic.WriteElementString("ComposantCouleur", _e.Couleur.ToString());
            _fic.WriteElementString("ComposantImgPath", getFileNameFromPath(_e.ImgPath));
            _fic.WriteElementString("ComposantImgDessinPath", getFileNameFromPath(_e.ImgPathDessin));
            _fic.WriteElementString("ComposantImgAllumePath", getFileNameFromPath(_e.ImgPathAllume));
            _fic.WriteElementString("idPack", _e.idPack.ToString());
            _fic.WriteElementString("inPack", _e.inPack.ToString());
            _fic.WriteElementString("refPack", _e.refPack);
            _fic.WriteElementString("hasWire", _e.hasWire.ToString());
            if (_e.hasWire)
            {
                _fic.WriteElementString("WireX", _e.GetHandWire().X.ToString());
                _fic.WriteElementString("WireY", _e.GetHandWire().Y.ToString());
            }
            _fic.WriteElementString("hasWireOutput", _e.hasWireOutput.ToString());
            if(_e.hasWireOutput)
            {
                _fic.WriteElementString("WireOutputX", _e.GetHandWireOutput().X.ToString());
                _fic.WriteElementString("WireOutputY", _e.GetHandWireOutput().Y.ToString());
            }
            _fic.WriteEndElement();
        }
        /// <summary>
        /// Returns the text after the last backslash, or the whole string when there is none. For
        /// example, "C:\img\lamp.png" gives "lamp.png" and null gives "". Forward slashes are not
        /// treated as separators.
        /// </summary>
        private static string getFileNameFromPath(string path)
        {
            if (path == null) path = "";
            string[] s = path.Split('\\');
            return s[s.Length - 1];
        }
        /// <summary>
        /// The linked element is recorded only by its Order value. The loaders pass that value to
        /// GetByOrder to find the element again.
        /// </summary>
        private static void WritePropPointAccroche(ref XmlTextWriter _fic, cPointAccroche _p)
        {
            _fic.WriteStartElement("PointAccroche");
            _fic.WriteElementString("EltOrder", _p._e.Order.ToString());
            _fic.WriteElementString("Hand", _p._hand.ToString());
            _fic.WriteEndElement();
        }
        /// <summary>
        /// Writes the properties every shape shares. Pen and brush are written only when present,
        /// inside Pen and Brush wrappers that the reader ignores. A brush that is not a SolidBrush
        /// makes the cast throw.
        /// </summary>
        private static void WritePropElement(ref XmlTextWriter _fic, cElement _e)
        {
            //sauvegarde des propriétées du element 
            _fic.WriteElementString("X", _e.X.ToString());
            _fic.WriteElementString("Y", _e.Y.ToString());
            _fic.WriteElementString("Width", _e.Width.ToString());
            _fic.WriteElementString("Height", _e.Height.ToString());
            _fic.WriteElementString("Order", _e.Order.ToString());
            _fic.WriteElementString("Tag", _e.Tag);
            if (_e.pen != null)
            {
                _fic.WriteStartElement("Pen");
                _fic.WriteElementString("PenColor", _e.pen.Color.ToArgb().ToString());
                _fic.WriteElementString("PenWidth", _e.pen.Width.ToString());
                _fic.WriteEndElement();
            }
            if (_e.brush != null)
            {
                _fic.WriteStartElement("Brush");
                _fic.WriteElementString("BrushColor", ((SolidBrush)_e.brush).Color.ToArgb().ToString());
                _fic.WriteEndElement();
            }
        }
        /// <summary>
        /// Writes the article database: the version under Versions, then one Article element per
        /// entry of the list.
        /// </summary>
        public static void SaveArticles(ref cArticlesList _l, string _fic)
        {
            XmlTextWriter xmlDoc = new XmlTextWriter(_fic, Encoding.UTF8);
            xmlDoc.Formatting = Formatting.Indented;
            xmlDoc.WriteStartDocument(false);
            xmlDoc.WriteComment("BASE ARTICLES EASY CONNECT v1.0");
            xmlDoc.WriteStartElement("Articles");
            xmlDoc.WriteStartElement("Versions");
            // GetBDVersion returns this value when it reads the file again.
            xmlDoc.WriteElementString("VersionBD", cUpdate.LocalBD_Version);
            xmlDoc.WriteEndElement();
            foreach (KeyValuePair<string, cArticle> _art in _l.Items)
            {
                WriteArticle(ref xmlDoc, _art.Value);
            }
            xmlDoc.WriteEndElement();
            xmlDoc.Close();
        }
        /// <summary>
        /// Writes one article. Labels become child elements named by their language key, and linked
        /// references are written one per element. Element names match the ones SetArticle
        /// recognises, except that the label keys are read back only for FR, EN, ES, DE, IT and PT.
        /// </summary>
        private static void WriteArticle(ref XmlTextWriter _fic, cArticle _a)
        {
            //démarrage de la balise Article
            _fic.WriteStartElement("Article");
            _fic.WriteElementString("Ref", _a.Ref);
            _fic.WriteStartElement("Lib");
            // Each key is used as an element name, so it must be a valid XML name. Hashtable order
            // is not defined, so label order can differ between saves.
            foreach (System.Collections.DictionaryEntry de in _a.Lib)
            {
               _fic.WriteElementString(de.Key.ToString(), de.Value.ToString());
            }
            _fic.WriteEndElement();
            _fic.WriteElementString("EAN13", _a.EAN13);
            _fic.WriteElementString("Longueur", _a.Longueur.ToString());
            _fic.WriteElementString("Largeur", _a.Largeur.ToString());
            _fic.WriteElementString("Hauteur", _a.Hauteur.ToString());
            _fic.WriteElementString("Poids", _a.Poids.ToString());
            _fic.WriteElementString("Image", _a.Image);
            _fic.WriteElementString("ImageDessin", _a.ImageDessin);
            // Read back by SetArticle like the other values, so a save keeps it.
            _fic.WriteElementString("ImageAllume", _a.ImageAllume);
            _fic.WriteElementString("Puissance", _a.Puissance.ToString());
            _fic.WriteElementString("PuissanceMax", _a.PuissanceMax.ToString());
            _fic.WriteElementString("Prix", _a.Prix.ToString());
            // The article type is saved under the name Famille, the name SetArticle reads it from.
            _fic.WriteElementString("Famille", _a.TypeArticle.ToString());
            _fic.WriteElementString("Couleur", _a.Couleur.ToString());
            _fic.WriteElementString("ArticleIntegre", _a.ArticleIntegre);
            _fic.WriteElementString("NbPiecePack", _a.NbPiecePack.ToString());
            _fic.WriteElementString("NbEntrees", _a.NbEntrees.ToString());
            _fic.WriteElementString("NbSorties", _a.NbSorties.ToString());
            _fic.WriteElementString("LongueurCable", _a.LongueurCable.ToString());
            _fic.WriteElementString("NbPointCable", _a.NbPointCable.ToString());
            _fic.WriteElementString("CoefTaille", _a.CoefTaille.ToString());
            _fic.WriteElementString("PhotoSize", _a.PhotoSize);
            _fic.WriteElementString("urlSheet", _a.urlSheet);
            _fic.WriteElementString("urlInstruct", _a.urlInstruct);
            _fic.WriteStartElement("Linked");

            // One element per reference. SetArticle also splits each value on semicolons, so
            // either form loads.
            foreach (string _art in _a.Linked)
            {
               _fic.WriteElementString("LinkedRef", _art);
            }

            _fic.WriteEndElement();
            _fic.WriteStartElement("LinkedInPack");

            foreach (string _art in _a.LinkedInPack)
            {
                _fic.WriteElementString("LinkedInPackRef", _art);
            }

            _fic.WriteEndElement();
            _fic.WriteEndElement();
        }
        /// <summary>
        /// Builds a dictionary of articles keyed by reference. Each Article element starts a new
        /// article, and text nodes are applied through SetArticle under their enclosing element's
        /// name. A duplicate or missing reference makes Add throw. The catch then returns only the
        /// articles read before it.
        /// </summary>
        public static SortedDictionary<string,cArticle> GetListeArticles(string _fic)
        {
            SortedDictionary<string, cArticle> values = new SortedDictionary<string, cArticle>();

            XmlTextReader rdr = new XmlTextReader(_fic);
            rdr.XmlResolver = null;

            try
            {
                string NodeName = "";
                cArticle art = null;

                while (rdr.Read())
                {
                    switch (rdr.NodeType)
                    {
                        case XmlNodeType.Element:

                            NodeName = rdr.Name;
                            // Text before the first Article, such as VersionBD, is skipped because
                            // no article exists yet.
                            if (NodeName == "Article") art = new cArticle();

                            break;
                        case XmlNodeType.Text:
                            if (art != null)
                                SetArticle(ref art, NodeName, rdr.Value);

                            break;

                        case XmlNodeType.EndElement:

                            System.Console.Write("</" + rdr.Name);
                            System.Console.WriteLine(">");

                            if (rdr.Name == "Article")
                            {
                                if (art != null)
                                {
                                    bool active = true;

                                    // An article is active unless the logged-in user's tariffs
                                    // mark it otherwise. If the tariff lookup throws, the article
                                    // stays active.
                                    if (Program.user != null && Program.user.tarifs != null)
                                    {
                                        try
                                        {
                                            active = Program.user.tarifs[art.Ref].Actif;
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    art.Actif = active;
                                    // SortedDictionary.Add throws on a reference already present
                                    // or a null one, which ends the whole read.
                                    values.Add(art.Ref, art);
                                }
                            }

                            break;
                    }
                }

                rdr.Close();
                return values;
            }
            catch (Exception)
            {
                rdr.Close();
                return values;
            }
        }
        /// <summary>
        /// Returns the text of the first VersionBD element. The value "1" comes back when there is
        /// none or when reading fails.
        /// </summary>
        public static string GetBDVersion(string _fic)
        {
            SortedDictionary<string, cArticle> values = new SortedDictionary<string, cArticle>();

            XmlTextReader rdr = new XmlTextReader(_fic);
            rdr.XmlResolver = null;

            try
            {
                string NodeName = "";

                while (rdr.Read())
                {
                    switch (rdr.NodeType)
                    {
                        case XmlNodeType.Element:

                            NodeName = rdr.Name;
                            break;
                        case XmlNodeType.Text:
                            if(NodeName == "VersionBD")
                            {
                                string v = rdr.Value ;
                                // Returning from inside the loop would skip the close below, so
                                // the reader is closed here first.
                                rdr.Close();
                                return v;
                            }

                            break;
                    }
                }

                rdr.Close();
                return "1";
            }
            catch (Exception)
            {
                rdr.Close();
                return "1";
            }
        }
        /// <summary>
        /// Sets one article property by element name, and unknown names are ignored. Numeric text
        /// goes through Program.string2Dec before parsing. A value that does not parse gets a
        /// default: 0 for most numbers, 1 for NbPiecePack and CoefTaille, -1 for NbPointCable. For
        /// example, Prix "abc" becomes 0.
        /// </summary>
        private static void SetArticle(ref cArticle _a, string _prop, string _value)
        {
            if (_prop == "Ref") _a.Ref = _value;
            if (_prop == "EAN13") _a.EAN13 = _value;

            // Only these six language codes are loaded into the labels. Other label keys written
            // by WriteArticle are dropped.
            if (_prop == "FR") _a.Lib[_prop] = _value;
            if (_prop == "EN") _a.Lib[_prop] = _value;
            if (_prop == "ES") _a.Lib[_prop] = _value;
            if (_prop == "DE") _a.Lib[_prop] = _value;
            if (_prop == "IT") _a.Lib[_prop] = _value;
            if (_prop == "PT") _a.Lib[_prop] = _value;
            if (_prop == "Longueur") { if (!Double.TryParse(Program.string2Dec(_value), out _a.Longueur)) _a.Longueur = 0; }
            if (_prop == "Largeur") { if (!Double.TryParse(Program.string2Dec(_value), out _a.Largeur)) _a.Largeur = 0; }
            if (_prop == "Hauteur") { if (!Double.TryParse(Program.string2Dec(_value), out _a.Hauteur)) _a.Hauteur = 0; }
            if (_prop == "Poids") { if (!Double.TryParse(Program.string2Dec(_value), out _a.Poids)) _a.Poids = 0; }
            if (_prop == "Puissance") { if (!Double.TryParse(Program.string2Dec(_value), out _a.Puissance)) _a.Puissance = 0; }
            if (_prop == "PuissanceMax") { if (!Double.TryParse(Program.string2Dec(_value), out _a.PuissanceMax)) _a.PuissanceMax = 0; }
            if (_prop == "Prix") { if (!Double.TryParse(Program.string2Dec(_value), out _a.Prix)) _a.Prix = 0; }
            if (_prop == "NbPiecePack") { if (!Int32.TryParse(_value, out _a.NbPiecePack)) _a.NbPiecePack = 1; }
            if (_prop == "NbEntrees") { if (!Int32.TryParse(_value, out _a.NbEntrees)) _a.NbEntrees = 0; }
            if (_prop == "NbSorties") { if (!Int32.TryParse(_value, out _a.NbSorties)) _a.NbSorties = 0; }
            if (_prop == "LongueurCable") { if (!Double.TryParse(Program.string2Dec(_value), out _a.LongueurCable)) _a.LongueurCable = 0; }
            if (_prop == "NbPointCable") { if (!Int32.TryParse(_value, out _a.NbPointCable)) _a.NbPointCable = -1; }
            if (_prop == "Couleur") { if (!Double.TryParse(Program.string2Dec(_value), out _a.Couleur)) _a.Couleur = 0; }
            if (_prop == "Image") _a.Image = _value;
            if (_prop == "ImageDessin") _a.ImageDessin = _value;
            if (_prop == "ImageAllume") _a.ImageAllume = _value;
            if (_prop == "Famille") { if (!Int32.TryParse(_value, out _a.TypeArticle)) _a.TypeArticle = 0; }
            // References are appended, never replaced, so several LinkedRef elements add up. Split
            // keeps empty pieces, so "A;;B" adds "A", "" and "B".
            if (_prop == "LinkedRef")
            {
                string[] arts = _value.Split(';');
                foreach (string ar in arts)
                {
                    _a.Linked.Add(ar);
                }
            }
            if (_prop == "LinkedInPackRef")
            {
                string[] arts = _value.Split(';');
                foreach (string ar in arts)
                {
                    _a.LinkedInPack.Add(ar);
                }
            }
			if (_prop == "ArticleIntegre") _a.ArticleIntegre = _value;
            if (_prop == "CoefTaille") { if (!Double.TryParse(Program.string2Dec(_value), out _a.CoefTaille)) _a.CoefTaille = 1; }
            if (_prop == "PhotoSize") _a.PhotoSize = _value;
            if (_prop == "urlSheet") _a.urlSheet = _value;
            if (_prop == "urlInstruct") _a.urlInstruct = _value;
		}
        /// <summary>
        /// Imports articles from a tab-separated export, read with code page 1252. The first line
        /// is treated as a header and skipped. Columns are taken at fixed positions up to index 44,
        /// so a shorter row throws. Rows with a blank first column are skipped. A duplicate
        /// reference also throws. Any error closes the reader and is rethrown, so the caller gets
        /// no partial list.
        /// </summary>
        public static SortedDictionary<string, cArticle> ImportArticleFromTxt(string _Fic)
        {
            SortedDictionary<string, cArticle> les_art = new SortedDictionary<string, cArticle>();
            StreamReader sr = null;
            try
            {
                
                cArticle myArt;

                //ouverture du fichier excel exporté
                sr = new StreamReader(_Fic, System.Text.Encoding.GetEncoding(1252));

                //lecture et boucle de stockage des infos
                if (!sr.EndOfStream)
                    sr.ReadLine();

                while (!sr.EndOfStream)
                {
                    string[] s = sr.ReadLine().Split('\t');

                    if (s[0].ToString().Trim() != "")
                    {
                        myArt = new cArticle();

                        myArt.Ref = s[0].ToString();
                        myArt.EAN13 = s[1].ToString();
                        // The euro sign is removed before parsing. A price that still does not
                        // parse becomes 0.
                        if (!Double.TryParse(Program.string2Dec(s[4].ToString().Replace("€", "")), out myArt.Prix)) myArt.Prix = 0;
                        //stockage des libelles
                        System.Collections.Hashtable mylangue = new System.Collections.Hashtable();
                        // Labels come from columns 3 and 6 to 10, with every double quote removed.
                        mylangue.Add("FR", s[3].ToString().Replace("\"", ""));
                        mylangue.Add("EN", s[6].ToString().Replace("\"", ""));
                        mylangue.Add("ES", s[7].ToString().Replace("\"", ""));
                        mylangue.Add("DE", s[8].ToString().Replace("\"", ""));
                        mylangue.Add("IT", s[9].ToString().Replace("\"", ""));
                        mylangue.Add("PT", s[10].ToString().Replace("\"", ""));
                        myArt.Lib = mylangue;
                        if (!Double.TryParse(Program.string2Dec(s[11].ToString()), out myArt.Longueur)) myArt.Longueur = 0;
                        if (!Double.TryParse(Program.string2Dec(s[12].ToString()), out myArt.Largeur)) myArt.Largeur = 0;
                        if (!Double.TryParse(Program.string2Dec(s[13].ToString()), out myArt.Hauteur)) myArt.Hauteur = 0;
                        if (!Double.TryParse(Program.string2Dec(s[15].ToString()), out myArt.Poids)) myArt.Poids = 0;
                        if (!Double.TryParse(Program.string2Dec(s[27].ToString()), out myArt.Puissance)) myArt.Puissance = 0;
                        if (!Double.TryParse(Program.string2Dec(s[28].ToString()), out myArt.PuissanceMax)) myArt.PuissanceMax = 0;
                        myArt.Image = s[23].ToString();
                        // Linked lists in this import are comma-separated and go through
                        // StringToList. The XML format splits on semicolons instead.
                        myArt.Linked = StringToList(s[31].ToString());
                        myArt.ArticleIntegre = s[32].ToString();
                        if (!Int32.TryParse(s[33].ToString(), out myArt.NbPiecePack)) myArt.NbPiecePack = 1;
                        myArt.ImageDessin = s[34].ToString();
                        if (!Double.TryParse(Program.string2Dec(s[35].ToString()), out myArt.Couleur)) myArt.Couleur = 0;
                        if (!Int32.TryParse(s[36].ToString(), out myArt.NbEntrees)) myArt.NbEntrees = 0;
                        if (!Int32.TryParse(s[37].ToString(), out myArt.NbSorties)) myArt.NbSorties = 0;
                        if (!Double.TryParse(Program.string2Dec(s[38].ToString()), out myArt.LongueurCable)) myArt.LongueurCable = 0;
                        if (!Int32.TryParse(s[39].ToString(), out myArt.NbPointCable)) myArt.NbPointCable = -1;
                        myArt.LinkedInPack = StringToList(s[40].ToString());

                        // The family column holds "F" followed by a number: "F12" gives 12 and
                        // "Fx" gives 0. A value without the leading F gives -1.
                        string x = s[29].ToString();
                        if (x.StartsWith("F"))
                        {
                            if (!Int32.TryParse(x.Remove(0, 1), out myArt.TypeArticle)) myArt.TypeArticle = 0;
                        }
                        else
                        {
                            myArt.TypeArticle = -1;// gérer le cas des autres articles
                        }
                        if (!Double.TryParse(Program.string2Dec(s[41].ToString()), out myArt.CoefTaille)) myArt.CoefTaille = 1;
                        myArt.PhotoSize = s[42].ToString();
                        myArt.urlSheet = s[43].ToString();
                        myArt.urlInstruct = s[44].ToString();

                        // A reference seen twice makes Add throw, which aborts the entire import.
                        les_art.Add(myArt.Ref, myArt);
                    }
                }

                sr.Close();
                sr.Dispose();
                return les_art;
            }
            catch (Exception er)
            {
                if (sr != null) sr.Close();
                // The exception goes back to the caller after the file is closed.
                throw er;
            }
        }
        /// <summary>
        /// Splits on commas, trims the pieces and skips empty ones. For example, "A,, B" gives
        /// ["A","B"].
        /// </summary>
        public static List<string> StringToList(string _s)
        {
            List<string> values = new List<string>();
            string value = "";
            // Works one character at a time, and only commas split, so "A;B,C" gives ["A;B","C"].
            // A null argument throws.
            for(int i = 0; i < _s.Length; i++)
            {
                if (_s.Substring(i, 1) != ",")
                {
                    value = value + _s.Substring(i, 1);
                }
                else
                {
                    value = value.Trim();
                    if (value != "") values.Add(value);
                    value = "";
                }
            }
            // The last piece is trimmed as the others are: "A, B" gives ["A","B"].
            value = value.Trim();
            if (value != "") values.Add(value);
            return values;
        }
        /// <summary>
        /// Loads labels from the file named by the language code in the env folder under the
        /// application folder, for example env\FR.lg. Each non-empty line is read as key, tab,
        /// label. A line without a tab throws at t[1], and the empty catch skips it. Columns after
        /// the second are ignored. A missing file makes GetEncoding throw, and that exception
        /// reaches the caller.
        /// </summary>
        public static cLangage LoadLanguage(string codeLangue)
        {
            cLangage mylg = new cLangage();
            mylg.CodeLangue = codeLangue;

            string filename = cServices.AppFolder + "env\\" + codeLangue + ".lg";

            // The file is opened once to sniff its byte order mark and again to read it with the
            // encoding found.
            System.Text.Encoding myEncoding = GetEncoding(filename);

            StreamReader sr = new StreamReader(filename, myEncoding);

            string s = "";
            while (!sr.EndOfStream)
            {
                s = sr.ReadLine();
                if (s != "")
                {
                    try
                    {
                        string[] t = s.Split('\t');
                        mylg.SetLabel(t[0], t[1]);
                    }

                    catch (Exception)
                    {
                    }

                }
            }
            sr.Close();
            sr.Dispose();
            return mylg;
        }
        /// <summary>
        /// Picks an encoding from the first bytes of the file. It checks the UTF-7, UTF-8, UTF-16
        /// little- and big-endian and UTF-32 big-endian signatures in turn, and falls back to
        /// ASCII. Under ASCII, characters outside that range do not survive decoding, so label
        /// files with accented text need one of these byte order marks.
        /// </summary>
        public static System.Text.Encoding GetEncoding(string filename)
        {
            // Read the BOM
            var bom = new byte[4];
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // A file shorter than four bytes leaves the remaining bytes at zero.
                file.Read(bom, 0, 4);
            }

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8; //UTF-8
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return new UTF32Encoding(true, true); //UTF-32BE
            return Encoding.ASCII;
        } 
    }
}
