// Stand-in for the Shockwave Flash ActiveX control, which can't run here: it writes to
// standard output what the movie would be handed.
using System;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash
    {
        public void SetVariable(string name, string value)
        {
            Console.WriteLine(name + "=" + value);
        }
    }
}
