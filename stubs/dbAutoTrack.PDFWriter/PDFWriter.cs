// Stand-in for the dbAutoTrack.PDFWriter library, which no package registry serves: only the
// members that Aud's PDF export (APDFForm) calls. PdfSharpCore does the real work. Sizes are in
// points, with y growing downwards from the top edge of the page.
using System;
using System.Collections.Generic;
using System.IO;
using dbAutoTrack.PDFWriter.Graphics;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Security;

namespace dbAutoTrack.PDFWriter
{
	/// <summary>Enhanced is 128-bit encryption.</summary>
	public enum Encryption
	{
		Enhanced
	}

	public class SecurityManager
	{
		public Encryption Encryption;
		public string OwnerPassword = "", UserPassword = "";
		public bool AllowCopy, AllowEdit, AllowPrint;
	}

	public class Page
	{
		public float Width, Height;
		public PDFGraphics Graphics = new PDFGraphics();

		public Page(float width, float height)
		{
			Width = width;
			Height = height;
		}
	}

	public class Document
	{
		public string Title, Author, Creator;
		public SecurityManager SecurityManager;
		public List<Page> Pages = new List<Page>();

		/// <summary>Writes the document as PDF to the stream.</summary>
		public void Generate(Stream stream)
		{
			PdfDocument pdf = new PdfDocument();
			foreach (Page page in Pages)
			{
				PdfPage pdfPage = pdf.AddPage();
				pdfPage.Width = page.Width;
				pdfPage.Height = page.Height;
				using (XGraphics g = XGraphics.FromPdfPage(pdfPage))
					foreach (Action<XGraphics> draw in page.Graphics.Drawings)
						draw(g);
			}
			if (SecurityManager != null)
			{
				PdfSecuritySettings security = pdf.SecuritySettings;
				security.DocumentSecurityLevel = PdfDocumentSecurityLevel.Encrypted128Bit;
				security.OwnerPassword = SecurityManager.OwnerPassword;
				security.UserPassword = SecurityManager.UserPassword;
				security.PermitExtractContent = SecurityManager.AllowCopy;
				security.PermitModifyDocument = SecurityManager.AllowEdit;
				security.PermitPrint = SecurityManager.AllowPrint;
			}
			// PdfSharpCore's Unicode info strings keep their byte-order mark unencrypted, which
			// garbles them in an encrypted file: these go in PDFDocEncoding.
			pdf.Info.Elements["/Title"] = new PdfString(Title, PdfStringEncoding.PDFDocEncoding);
			pdf.Info.Elements["/Author"] = new PdfString(Author, PdfStringEncoding.PDFDocEncoding);
			pdf.Info.Elements["/Creator"] = new PdfString(Creator, PdfStringEncoding.PDFDocEncoding);
			pdf.Save(stream, false);
		}
	}
}

namespace dbAutoTrack.PDFWriter.Graphics
{
	public enum LineStyle
	{
		Solid,
		Dot,
		Dash
	}

	public enum GraphicsMode
	{
		FillAndDraw
	}

	public class PDFColor
	{
		public static readonly PDFColor Black = new RGBColor(System.Drawing.Color.Black), White = new RGBColor(System.Drawing.Color.White);
		internal XColor Color;
	}

	/// <summary>Takes R, G and B only: a colour with alpha 0 still shows.</summary>
	public class RGBColor : PDFColor
	{
		public RGBColor(System.Drawing.Color color)
		{
			Color = XColor.FromArgb(color.R, color.G, color.B);
		}
	}

	public class PDFFont
	{
		internal System.Drawing.Font Font;

		public PDFFont(System.Drawing.Font font, bool embed)
		{
			Font = font;
		}
	}

	/// <summary>Keeps a page's drawing until the document is generated.</summary>
	public class PDFGraphics
	{
		internal List<Action<XGraphics>> Drawings = new List<Action<XGraphics>>();

		/// <summary>Writes text in black, x and y being its top-left corner.</summary>
		public void DrawString(float x, float y, string text, PDFFont font, float size)
		{
			Drawings.Add(g => g.DrawString(text, new XFont(font.Font.Name, size, (XFontStyle)font.Font.Style), XBrushes.Black, x, y, XStringFormats.TopLeft));
		}

		public void DrawLine(float x1, float y1, float x2, float y2, float width, LineStyle style, PDFColor color)
		{
			Drawings.Add(g => g.DrawLine(Pen(width, style, color), x1, y1, x2, y2));
		}

		public void DrawEllipse(float x, float y, float width, float height, float lineWidth, LineStyle style, PDFColor stroke, PDFColor fill, GraphicsMode mode)
		{
			Drawings.Add(g => g.DrawEllipse(Pen(lineWidth, style, stroke), new XSolidBrush(fill.Color), x, y, width, height));
		}

		static XPen Pen(float width, LineStyle style, PDFColor color)
		{
			XPen pen = new XPen(color.Color, width);
			pen.DashStyle = style == LineStyle.Dot ? XDashStyle.Dot : style == LineStyle.Dash ? XDashStyle.Dash : XDashStyle.Solid;
			return pen;
		}
	}
}
