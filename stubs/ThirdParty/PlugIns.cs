// Stand-in for the interfaces of the attendance program that loads the plug-in: only the members
// that bellaZo.Attendance implements. The real host program hands these in; it is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SIMS.ThirdParty
{
    public interface IAttendancePlugIn
    {
        string ButtonText { get; }
        Image ButtonImage { get; }
        Guid Id { get; }
        bool Available { get; }
        List<String> MenuItems { get; }
        bool ConfigurationScreen(ref string _staticConfigData);
    }

    public interface ICommonPlugIn
    {
        Guid Signature { get; }
    }
}
