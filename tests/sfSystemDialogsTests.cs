/*
 * Runs sfSystemDialogs.Command on a WDDX struct packet and a method name, clicks the modal
 * dialog's accept or cancel button from a timer, and compares what the stub control wrote to
 * standard output with the expected callback reply.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using SharpFlash;
using Xunit;

public class sfSystemDialogsTests
{
    // A timer ticking in the dialog's modal loop closes it.
    static string Run(string method, bool accept)
    {
        StringWriter output = new StringWriter();
        // Output is redirected before the call so that the stub's SetVariable line is captured.
        Console.SetOut(output);
        Timer timer = new Timer { Interval = 300 };
        timer.Tick += delegate
        {
            // Stopping at the first tick means only one button is clicked.
            timer.Stop();
            Form dialog = Application.OpenForms[0];
            (accept ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
        };
        timer.Start();
        sfSystemDialogs.Command(new Form(), new AxShockwaveFlash(), "<wddxPacket version='1.0'><header/><data><struct>"
            + "<var name='fileName'><string>a&amp;b.txt</string></var><var name='caption'><string>Open</string></var>"
            + "<var name='initialPath'><string>/tmp</string></var><var name='typeFilter'><string>Text|*.txt</string></var>"
            + "<var name='callback_id'><number>7</number></var></struct></data></wddxPacket>", method);
        timer.Stop();
        return output.ToString();
    }

    /// <summary>
    /// Echoes callback_id 7, then a WDDX boolean and a WDDX string; for example, accepting gives
    /// initialPath plus fileName, "/tmp/a&amp;amp;b.txt", with the ampersand still escaped.
    /// </summary>
    const string Reply = "$SFData=<sf><callback><id>7</id><args><arg><wddxPacket version='1.0'><header/><data>{0}"
        + "</data></wddxPacket></arg><arg><wddxPacket version='1.0'><header/><data><string>{1}"
        + "</string></data></wddxPacket></arg></args></callback></sf>\n";

    [Fact]
    public void AcceptSendsTrueAndThePath()
    {
        Assert.Equal(string.Format(Reply, "<boolean value='true'/>", "/tmp/a&amp;b.txt"), Run("BrowseForFile_Open", true));
    }

    [Fact]
    public void CancelSendsFalseAndThePresetName()
    {
        Assert.Equal(string.Format(Reply, "<boolean value='false'/>", "a&amp;b.txt"), Run("BrowseForFile_Open", false));
    }

    [Fact]
    public void OtherMethodSendsNothing()
    {
        // Any method other than BrowseForFile_Open is expected to write nothing.
        Assert.Equal("", Run("BrowseForFile_Save", true));
    }
}
