/*
 * Two AutoCAD commands ask for a file name and resolve it against the folder taken from the
 * HELPPREFIX system variable. The DWG command appends ".dwg" and opens that drawing as the active
 * document. The video command passes the name to the shell unchanged. Empty input does nothing,
 * and a failed open prints a message.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using System.Diagnostics;
using System.IO;

namespace OpenDWGFromHelpDirCS
{


    public sealed class OpenDWGFromHelpDirCSCommand
    {

        [CommandMethod("OpenDWGFromHelpDir")]
        public void OpenDWGFromHelpDir()
        {
            PromptResult openFileName;
            openFileName =
                Application.DocumentManager.MdiActiveDocument.Editor.GetString("File name: ");
			string fileName;
			fileName = openFileName.StringResult;
            if(!fileName.Equals("")){
				string path;
				path = Application.GetSystemVariable("HELPPREFIX").ToString();
				int pos;
				pos = path.LastIndexOf(Path.DirectorySeparatorChar);
				// Keeps the path up to and including the last separator, so "C:\Help\acad" becomes
				// "C:\Help\"; with no separator pos is -1 and the path becomes empty.
				path = path.Remove(pos + 1);
				fileName = path + fileName + ".dwg";
			
				try{
					Document openedDoc;
					// false opens the drawing for writing rather than read-only, and the next line
					// makes it the active document.
					openedDoc = Application.DocumentManager.Open(fileName,false);
					Application.DocumentManager.MdiActiveDocument = openedDoc;
				}catch(System.Exception){
					Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("Hiba: nem megfelelő fájlnév vagy nem létező fájl!\n");
				  }
           }
        }


		[CommandMethod("OpenVideoFromHelpDir")]
		public static void OpenVideoFromHelpDir()
		{
			PromptResult openFileName;
            openFileName =
                Application.DocumentManager.MdiActiveDocument.Editor.GetString("File name: ");
			string fileName;
			fileName = openFileName.StringResult;
            if(!fileName.Equals("")){
				string path;
				path = Application.GetSystemVariable("HELPPREFIX").ToString();
				int pos;
				pos = path.LastIndexOf(Path.DirectorySeparatorChar);
				path = path.Remove(pos + 1);
				fileName = path + fileName;
				
				try{
					// Shell execution opens the file with its associated program; no extension is
					// added, so the user must type it.
					Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
				}catch(System.Exception){
					Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("Hiba: nem megfelelő fájlnév vagy nem létező fájl!\n");
				  }
			}
		}


    }
}
