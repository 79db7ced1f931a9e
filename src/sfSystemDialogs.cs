/*
 * Shows a native file-open dialog when a hosted Flash movie asks for one. Command routes a method
 * name to its handler. BrowseForFile_Open reads WDDX-encoded arguments into a Hashtable and
 * configures an OpenFileDialog from them. It then returns the result by setting the movie's
 * $SFData variable to an XML callback tagged with the caller's callback_id.
 */
using System.IO;
using System.Collections;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Mueller.Wddx;

namespace SharpFlash
{
	public class sfSystemDialogs
	{
        //Shared Variables
        private static WddxSerializer wddxSerializer = new WddxSerializer();
        private static WddxDeserializer wddxDeserializer = new WddxDeserializer();


        //Main Functions

        public sfSystemDialogs()
		{
        }

        // Command -> method
        public static void Command(Form form,AxShockwaveFlash flashApp,string list,string method)
        {
            // An unknown method name matches no case and is ignored without any reply to the
            // movie.
            switch(method)
            {
                
                //Browse for File (Open)
                case "BrowseForFile_Open" :
                    sfSystemDialogs.BrowseForFile_Open(form,flashApp,list); 
                    break;
            }
        }

        // [Dialog] -> system.browseForFile_open
        public static void BrowseForFile_Open(Form form,AxShockwaveFlash flashApp,string list)
        {
            //Parse the Args into a Hashtable
            Hashtable myList  = (Hashtable)wddxDeserializer.Deserialize(list);
            
            //Create the OpenFileDialog
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            // These four keys must be present, since a missing key yields null and ToString then
            // throws.
            myOpenFileDialog.FileName = myList["fileName"].ToString();
            myOpenFileDialog.Title = myList["caption"].ToString();
            myOpenFileDialog.InitialDirectory = myList["initialPath"].ToString();
            myOpenFileDialog.Filter = myList["typeFilter"].ToString();
            // Turning this off lets the user type the name of a file that does not exist yet.
            myOpenFileDialog.CheckFileExists = false;
            myOpenFileDialog.FilterIndex = 1;
            myOpenFileDialog.RestoreDirectory = true;

            //Show it
            bool dialogResult = false;
            // On Cancel, dialogResult stays false, but FileName, usually the initial name, is
            // still sent back.
            if(myOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Ok
                dialogResult = true;
            }
                
            //Return...
            flashApp.SetVariable("$SFData","<sf><callback><id>" + myList["callback_id"] + "</id><args><arg>" + wddxSerializer.Serialize(dialogResult) + "</arg><arg>" + wddxSerializer.Serialize(myOpenFileDialog.FileName) + "</arg></args></callback></sf>");
            // Disposal waits until FileName has been read into the callback.
            myOpenFileDialog.Dispose();
        }

    }
}
