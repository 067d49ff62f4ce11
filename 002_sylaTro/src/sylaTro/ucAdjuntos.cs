/*
 * Shows the attachments returned for a given number as a gallery of thumbnails, and opens one in a
 * viewer when it is clicked. The second constructor gets the list from a.Utilidades.GetFotos and
 * keeps it in lfootos. It adds one gallery item per entry: JPEG, JPG and PNG bytes are decoded
 * into the thumbnail, and other extensions get a stock icon. Each item carries its AdjuntoID as
 * the item description, and Gallery_ItemClick uses that to find the entry again in lfootos. The
 * click handler writes the bytes to a Doc folder under the application's base directory, or first
 * turns an image into a PDF there. It then opens a new FilesView that holds a PDF, rich text or
 * spreadsheet control, chosen by extension.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSplashForm;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class ucAdjuntos : DevExpress.XtraEditors.XtraUserControl
    {
            ContextMenu carContextMenu;
            /// <summary>
            /// Filled only by the second constructor and searched by Gallery_ItemClick, so entries
            /// must stay in the list for as long as their gallery items can be clicked.
            /// </summary>
            List<tbAdjuntos> lfootos = new List<tbAdjuntos>();

            /// <summary>
            /// Builds only the designer layout, so no gallery, items or click handler exist on a
            /// control made this way.
            /// </summary>
            public ucAdjuntos()
            {
                InitializeComponent();

            }
        public ucAdjuntos(Acceso a, string numero)
        {
            InitializeComponent();
            GalleryControl galleryControl = new GalleryControl();
            galleryControl.Dock = DockStyle.Fill;
            Controls.Add(galleryControl);
            // TopCenter puts the image above the item text, and ShowItemText makes the caption set
            // below visible.
            galleryControl.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.TopCenter;
            galleryControl.Gallery.ShowItemText = true;

            // The whole list is kept, bytes included, because the gallery item keeps only an
            // image, a caption and the key.
            lfootos = a.Utilidades.GetFotos(numero,a);
            GalleryItemGroup group1 = new GalleryItemGroup();
            group1.Caption = "Adjuntos";
            String nombre = "";
            galleryControl.Gallery.Groups.Add(group1);
    

            foreach(tbAdjuntos t in lfootos)
            {
                Image myimage;
                byte[] file = t.url;
                // FileExt includes the leading dot and is upper-cased first, so ".jpg" and ".JPG"
                // both reach the same case.
                switch (t.FileExt.ToUpper())
                {
                    case ".JPEG":
                        // Image.FromStream needs its stream for as long as the image is in use, so
                        // the stream is left open behind each thumbnail.
                        MemoryStream stream = new MemoryStream(file);
                        myimage = Image.FromStream(stream);
                        break;
                    case ".JPG":
                         stream = new MemoryStream(file);
                         myimage = Image.FromStream(stream);
                        break;
                    case ".PNG":
                        stream = new MemoryStream(file);
                        myimage = Image.FromStream(stream);
                        break;
                    case ".PDF":
                        myimage = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/diagramicons_exporttopdf_svg_16x16.png");

                        break;
                    case ".DOC":
                        myimage = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/export_exporttodoc_svg_16x16.png");

                        break;
                    case ".DOCX":
                        myimage = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/export_exporttodoc_svg_16x16.png");

                        break;
                    case ".XLS":
                        myimage = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/xaf_action_export_toexcel_32x32.png");

                        break;
                    case ".XLSX":
                        myimage = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/xaf_action_export_toexcel_32x32.png");

                        break;
                    // Extensions not listed above reuse the PDF icon, so the gallery shows an
                    // image for every entry.
                    default:
                        myimage = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/diagramicons_exporttopdf_svg_16x16.png");

                        break;
                }
              
                // The GalleryItem constructor takes image, caption and description: Descripcion is
                // the visible caption, and AdjuntoID is stored as the description that
                // Gallery_ItemClick reads back as its lookup key.
                group1.Items.Add(new GalleryItem(myimage, t.Descripcion,t.AdjuntoID));
            }
            // The handler is attached only after every item has been added, so each click finds
            // its entry already in lfootos.
            galleryControl.Gallery.ItemClick += new GalleryItemClickEventHandler(Gallery_ItemClick);
    
            SplashScreenManager.CloseDefaultWaitForm();
            // The "Borrar" context item is added with Hidden visibility, so it is registered on
            // the gallery without appearing on the items.
            ContextItem cloneContextButton = new ContextItem() { Name = "Borrar", Alignment = ContextItemAlignment.BottomRandom, Visibility = ContextItemVisibility.Hidden, };
            galleryControl.Gallery.ContextButtonOptions.BottomPanelColor = System.Drawing.Color.WhiteSmoke;
            galleryControl.Gallery.ContextButtons.Add(cloneContextButton);
            // Called as the last steps of the constructor, after the gallery and its context
            // button are fully built.
            a.waitForm.Show();
            a.waitForm.Visible = true;
        }


        private void NewQuery_Click(object sender, EventArgs e)
            {
               

            }


        /// <summary>
        /// Opens a new FilesView on every click, so clicking the same item twice gives two separate
        /// views of it.
        /// </summary>
        private void Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // This is the AdjuntoID that was stored as the description. For example, an item added
            // with AdjuntoID "15" finds the entry whose AdjuntoID is "15".
            string file = e.Item.Description.ToString();
           
            Image img;
            tbAdjuntos t = lfootos.Find(x => x.AdjuntoID == file);
            byte[] file2 = t.url;
            String nombre = "";
       
            // Every case below reads or writes under BaseDirectory plus Doc, so the folder is made
            // before any of them runs. File names come from the AdjuntoID, so opening the same
            // attachment again overwrites its earlier file.
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\"))
            {
                 Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\");
            }
           

           PictureBox pic = new PictureBox();
            MemoryStream stream;
            
            // The three image types are each drawn onto a one-page PDF and shown in a PdfViewer.
            // Documents and spreadsheets are written out with their own extension and loaded by a
            // control for that format.
            switch (t.FileExt.ToUpper())
            {
                case ".JPEG":
                     stream = new MemoryStream(file2);
                     FilesView uc = new FilesView();
                    // For AdjuntoID "15" this is BaseDirectory followed by Doc\15.pdf, the same
                    // name the .PDF case uses.
                    string pdf = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\"+t.AdjuntoID+".pdf";



                    using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {


                        // The page is sized to the image's Width and Height, so a 1024 by 768
                        // image gives a 1024 by 768 page that the drawn image fills exactly.
                        processor.CreateEmptyDocument(pdf);
                        var image = System.Drawing.Image.FromStream(stream);
                        using (var graphics = processor.CreateGraphics())
                        {
                            graphics.DrawImage(image, new RectangleF(0, 0, image.Width, image.Height));
                            processor.RenderNewPage(new DevExpress.Pdf.PdfRectangle(0, 0, image.Width, image.Height), graphics);
                        }

                    }

                    DevExpress.XtraPdfViewer.PdfViewer pdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();

                    uc.Controls.Add(pdfViewer);
                    pdfViewer.Width =uc.ClientSize.Width;
                    pdfViewer.Height =uc.ClientSize.Height;

                    // The file is read only after the using block has disposed the processor,
                    // which finishes writing the PDF that CreateEmptyDocument started.
                    pdfViewer.LoadDocument(new MemoryStream(File.ReadAllBytes(pdf)));
                    // The size is taken from the host's client area first, and Dock Fill then
                    // keeps the viewer filling the host when it is resized.
                    pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
                    uc.Show();

                    pdfViewer.Show();
                    break;
                // Same conversion and display as ".JPEG", using its own locals for the view and
                // the path.
                case ".JPG":
                    FilesView uc2 = new FilesView();
                     stream = new MemoryStream(file2);
                    string pdf2 = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + ".pdf";

                   
                   
                    using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {


                        processor.CreateEmptyDocument(pdf2);
                        var image = System.Drawing.Image.FromStream(stream);
                        using (var graphics = processor.CreateGraphics())
                        {
                            graphics.DrawImage(image, new RectangleF(0, 0, image.Width, image.Height));
                            processor.RenderNewPage(new DevExpress.Pdf.PdfRectangle(0, 0, image.Width, image.Height), graphics);
                        }

                    }

                    DevExpress.XtraPdfViewer.PdfViewer pdfViewer2 = new DevExpress.XtraPdfViewer.PdfViewer();

                    uc2.Controls.Add(pdfViewer2);
                    pdfViewer2.Width = uc2.ClientSize.Width;
                    pdfViewer2.Height = uc2.ClientSize.Height;

                    pdfViewer2.LoadDocument(new MemoryStream(File.ReadAllBytes(pdf2)));
                    pdfViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
                    uc2.Show();

                    pdfViewer2.Show();
                    break;

                case ".PNG":
                    // The uc2 variable is reused, but it gets a new FilesView here, so each image
                    // type still opens in its own view.
                    uc2 = new FilesView();
                     stream = new MemoryStream(file2);
                    string pdf3 = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + ".pdf";

                    
                    using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {


                        processor.CreateEmptyDocument(pdf3);
                        var image = System.Drawing.Image.FromStream(stream);
                        using (var graphics = processor.CreateGraphics())
                        {
                            graphics.DrawImage(image, new RectangleF(0, 0, image.Width, image.Height));
                            processor.RenderNewPage(new DevExpress.Pdf.PdfRectangle(0, 0, image.Width, image.Height), graphics);
                        }

                    }

                    PdfViewer pdfViewer3 = new DevExpress.XtraPdfViewer.PdfViewer();

                    uc2.Controls.Add(pdfViewer3);
                    pdfViewer3.Width = uc2.ClientSize.Width;
                    pdfViewer3.Height = uc2.ClientSize.Height;

                    pdfViewer3.LoadDocument(new MemoryStream(File.ReadAllBytes(pdf3)));
                    pdfViewer3.Dock = System.Windows.Forms.DockStyle.Fill;
                    uc2.Show();

                    pdfViewer3.Show();

                    break;
                case ".PDF":

                    // PDFs need no conversion, so the stored bytes are written out as they are; the
                    // viewer loads them from memory, so the file is not held open.
                    nombre = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + ".pdf";
                    // The same Doc\AdjuntoID.pdf name is used as in the image cases, so a
                    // converted image and a stored PDF with the same AdjuntoID write to the same
                    // file.
                    File.WriteAllBytes(nombre, file2);
                    FilesView uc3 = new FilesView();
                    PdfViewer view = new PdfViewer();

                    uc3.Controls.Add(view);
                    view.Width = uc3.ClientSize.Width;
                    view.Height = uc3.ClientSize.Height;

                    view.LoadDocument(new MemoryStream(file2));
                    view.Dock = System.Windows.Forms.DockStyle.Fill;
                    view.Show();
                    uc3.Show();
                    break;
                case ".DOC":

                    // The bytes go to disk with the .doc extension because
                    // RichEditControl.LoadDocument(path) picks the document format from the file
                    // name.
                    String path = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + ".doc";
                    File.WriteAllBytes(path, file2);
                    RichEditControl control = new RichEditControl();
                    FilesView uc4 = new FilesView();
                    control.LoadDocument(path);
                    uc4.Controls.Add(control);
                    

                    // As in the PDF cases, the size is set from the host's client area, and Dock
                    // Fill then keeps the editor filling the host.
                    control.Width = uc4.ClientSize.Width;
                    control.Height = uc4.ClientSize.Height;


                    control.Dock = System.Windows.Forms.DockStyle.Fill;
                    control.LoadDocument(path);

                    control.Show();


                    uc4.Show();
                    break;
                case ".DOCX":
                    
                    // Same as ".DOC", but the .docx extension makes the control read the file in
                    // the newer Word format.
                    String path2 = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + ".docx";
                    File.WriteAllBytes(path2, file2);
                    RichEditControl control2 = new RichEditControl();
                    FilesView uc5 = new FilesView();
                    control2.LoadDocument(path2);
                    uc5.Controls.Add(control2);
                    control2.Width = uc5.ClientSize.Width;
                    control2.Height = uc5.ClientSize.Height;
                    control2.LoadDocument(path2);
                    control2.Show();
                    control2.Dock = System.Windows.Forms.DockStyle.Fill;
                    uc5.Show();
                    break;
                case ".XLS":
                    // Spreadsheets use SpreadsheetControl instead; it too loads from the path, so
                    // the .xls extension picks the format.
                    String path3 = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + ".xls";
                    File.WriteAllBytes(path3, file2);
                    SpreadsheetControl control3 = new SpreadsheetControl();
                    FilesView uc6 = new FilesView();
                    control3.LoadDocument(path3);
                    uc6.Controls.Add(control3);


                    control3.Width = uc6.ClientSize.Width;
                    control3.Height = uc6.ClientSize.Height;

                    control3.LoadDocument(path3);
                    control3.Show();
                    control3.Dock = System.Windows.Forms.DockStyle.Fill;
                    uc6.Show();
                    break;
                case ".XLSX":
                    // For AdjuntoID "15" this writes Doc\15.xlsx, and the control reads it as an
                    // OpenXML workbook because of that extension.
                    String path4 = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + ".xlsx";
                    File.WriteAllBytes(path4, file2);
                    SpreadsheetControl control4 = new SpreadsheetControl();
                    FilesView uc7 = new FilesView();
                    control4.LoadDocument(path4);
                    uc7.Controls.Add(control4);

              
                    control4.Width = uc7.ClientSize.Width;
                    control4.Height = uc7.ClientSize.Height;

                    control4.LoadDocument(path4);
                    control4.Show();
                    control4.Dock = System.Windows.Forms.DockStyle.Fill;
                    uc7.Show();

                    break;
                default:
                   
                    // Other types are written under Doc like the documents above, with their own
                    // extension, so the control can tell their format.
                    String path5 = AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\" + t.AdjuntoID + t.FileExt;
                    // For example, a ".txt" attachment with AdjuntoID "15" is written as
                    // Doc\15.txt, because FileExt keeps its dot, and is then loaded into a
                    // RichEditControl.
                    File.WriteAllBytes(path5, file2);
                    RichEditControl control8 = new RichEditControl();
                    FilesView uc8 = new FilesView();
                    control8.LoadDocument(path5);
                    uc8.Controls.Add(control8);
                    control8.Width = uc8.ClientSize.Width;
                    control8.Height = uc8.ClientSize.Height;
                    control8.LoadDocument(path5);
                    control8.Show();
                    control8.Dock = System.Windows.Forms.DockStyle.Fill;
                    uc8.Show();

                    break;
            }
           
        }

      
    }



}
