using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using bellaZo;
using SIMS.ThirdParty;
using Xunit;

public class PlugInTests
{
    [Fact]
    public void PresentsItsButtonToTheHost()
    {
        IAttendancePlugIn plugIn = new Attendance();
        Assert.Equal("E-mail", plugIn.ButtonText);
        Assert.Equal(new Size(16, 16), plugIn.ButtonImage.Size);
        Assert.Equal(new Guid("234DE0CE-8C50-48EA-A2DA-01E546990F28"), plugIn.Id);
        Assert.Equal(new Guid("234DE0CE-8C51-48EA-A2DA-01E546990F28"), ((ICommonPlugIn)plugIn).Signature);
        Assert.True(plugIn.Available);
        List<string> items = plugIn.MenuItems;
        Assert.Equal(new[] { "E-mail Parent/Carer", "E-mail Contact" }, items);
        // Clearing the returned list leaves the plug-in's own list intact, because each read of
        // MenuItems hands back a new list.
        items.Clear();
        Assert.Equal(2, plugIn.MenuItems.Count);
    }

    [Fact]
    public void ConfigurationScreenShowsTheNoticeAndKeepsTheConfiguration()
    {
        string config = "kept";
        string shown = null;
        // ConfigurationScreen blocks on a modal form, so a forms timer running inside that
        // dialog's message loop closes it and lets the call return.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
            if (Application.OpenForms.Count > 0)
            {
                shown = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            }
        };
        timer.Start();
        Assert.True(((IAttendancePlugIn)new Attendance()).ConfigurationScreen(ref config));
        timer.Stop();
        Assert.Equal("E-mail", shown);
        Assert.Equal("kept", config);
    }

    [Fact]
    public void RecipientHoldsItsPersonId()
    {
        Assert.Equal(0, new Recipient().PersonID);
        Recipient recipient = new Recipient(42);
        Assert.Equal(42, recipient.PersonID);
        recipient.PersonID = 7;
        Assert.Equal(7, recipient.PersonID);
    }

    [Fact]
    public void LateBinderCallsIntoAPlugInAssembly()
    {
        Assembly plugIns = lateBinder.load(typeof(Attendance).Assembly.Location);
        Assert.IsAssignableFrom<Image>(lateBinder.invokeStaticMethodWithoutParams(plugIns, "PluginSupport.LocalizedResources", "LoadImage"));
        Assert.Equal(7L, lateBinder.invokeStaticMethod(typeof(Math).Assembly, "System.Math", "Max", new object[] { 2L, 7L }, new[] { typeof(long), typeof(long) }));

        // Recipient sits in no namespace, so its bare name resolves.
        object recipient = lateBinder.CreateInstance(plugIns, "Recipient", new object[] { 5 });
        lateBinder.Set(recipient, "PersonID", 9);
        Assert.Equal(9, lateBinder.InvokeMethodWithoutParams(recipient, "get_PersonID"));

        object items = lateBinder.InvokeMethodWithoutParams(lateBinder.CreateInstance(plugIns, "bellaZo.Attendance", null), "get_MenuItems");
        // The list indexer is reached as the "Item" property, and index 1 is the second entry.
        Assert.Equal("E-mail Contact", lateBinder.Get(items, "Item", 1));
        Assert.Equal(true, lateBinder.InvokeMethod(items, "Contains", new object[] { "E-mail Parent/Carer" }));
    }

    [Fact]
    public void LateBinderFailuresGiveNullOrThrow()
    {
        Assembly plugIns = typeof(Attendance).Assembly;
        Assert.Null(lateBinder.invokeStaticMethodWithoutParams(plugIns, "PluginSupport.Missing", "LoadImage"));
        Assert.Null(lateBinder.invokeStaticMethodWithoutParams(plugIns, "PluginSupport.LocalizedResources", "Missing"));
        // load takes a path string, so asking for an int overload finds no method and yields null
        // instead of throwing.
        Assert.Null(lateBinder.invokeStaticMethod(plugIns, "bellaZo.lateBinder", "load", new object[] { 1 }, new[] { typeof(int) }));
        // Unlike the method lookups above, an unknown type name throws.
        Assert.ThrowsAny<ArgumentException>(() => lateBinder.CreateInstance(plugIns, "Missing", null));
    }
}
