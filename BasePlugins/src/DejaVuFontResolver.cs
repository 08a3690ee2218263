// Stand-in for the Windows fonts (Tahoma, Lucida Console) that the PDF change log asks for:
// under Linux PDFsharp finds no system font by itself, so this resolver hands it Debian's
// DejaVu Sans and DejaVu Sans Mono (package fonts-dejavu-core).
using System;
using System.IO;
using PdfSharp.Fonts;

namespace BasePlugins
{
	/// <summary>
	/// Maps every requested family to DejaVu Sans, and monospaced families to DejaVu Sans Mono.
	/// </summary>
	public class DejaVuFontResolver : IFontResolver
	{
		private const string FontsFolder = "/usr/share/fonts/truetype/dejavu";

		public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
		{
			bool monospaced = familyName.IndexOf("Console", StringComparison.OrdinalIgnoreCase) >= 0
				|| familyName.IndexOf("Mono", StringComparison.OrdinalIgnoreCase) >= 0
				|| familyName.IndexOf("Courier", StringComparison.OrdinalIgnoreCase) >= 0;

			// Italic is simulated by PDFsharp.
			return new FontResolverInfo((monospaced ? "DejaVuSansMono" : "DejaVuSans") + (isBold ? "-Bold" : ""), false, isItalic);
		}

		public byte[] GetFont(string faceName)
		{
			return File.ReadAllBytes(Path.Combine(FontsFolder, faceName + ".ttf"));
		}
	}
}
