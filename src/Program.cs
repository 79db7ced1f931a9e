using System;
using System.Windows.Forms;
using AxShockwaveFlashObjects;

namespace SharpFlash
{
	// The start: the method name, then the WDDX request, stand in for the movie's call.
	public class Program
	{
        [STAThread]
        public static void Main(string[] args)
        {
            sfSystemDialogs.Command(new Form(), new AxShockwaveFlash(), args[1], args[0]);
        }
    }
}
