// Stand-in for the attendance program that loads the plug-in: it loads the plug-in DLL given as its
// argument, shows each available plug-in's button with its image and menu, and opens its
// configuration screen. The real host program (its attendance screen, its menu actions) is not rebuilt.
using System;
using System.Reflection;
using System.Windows.Forms;
using SIMS.ThirdParty;

static class Program
{
    static string config = "";

    [STAThread]
    static int Main(string[] args)
    {
        Assembly plugIns;
        try
        {
            plugIns = Assembly.LoadFrom(args[0]);
        }
        catch (Exception e)
        {
            Console.WriteLine("Give the path of a plug-in DLL that can be loaded: " + e.Message);
            return 1;
        }
        ToolStrip strip = new ToolStrip();
        foreach (Type type in plugIns.GetExportedTypes())
        {
            if (!type.IsClass || !typeof(IAttendancePlugIn).IsAssignableFrom(type))
                continue;
            IAttendancePlugIn plugIn = (IAttendancePlugIn)Activator.CreateInstance(type);
            if (!plugIn.Available)
                continue;
            Console.WriteLine("Id " + plugIn.Id + ", Signature " + ((ICommonPlugIn)plugIn).Signature);
            ToolStripDropDownButton button = new ToolStripDropDownButton(plugIn.ButtonText, plugIn.ButtonImage);
            foreach (string item in plugIn.MenuItems)
                button.DropDownItems.Add(item);
            strip.Items.Add(button);
            strip.Items.Add("Configure", null, delegate { plugIn.ConfigurationScreen(ref config); });
        }
        Form form = new Form();
        form.Text = "Attendance";
        form.Controls.Add(strip);
        Application.Run(form);
        return 0;
    }
}
