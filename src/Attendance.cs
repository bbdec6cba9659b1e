/*
 * Serves a host an attendance plug-in with an E-mail button, its image, two menu entries and a
 * configuration hook. Each member returns a fixed value or a newly built object, so no state is
 * kept and call order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace bellaZo
{
    public class Attendance : SIMS.ThirdParty.IAttendancePlugIn, SIMS.ThirdParty.ICommonPlugIn
    {
        #region <IAttendancePlugin>

        public string ButtonText
        {
            get { return "E-mail"; }
        }

        public Image ButtonImage
        {
            get { return global::PluginSupport.LocalizedResources.LoadImage(); }
        }

        public Guid Id
        {
            get { return new Guid("234DE0CE-8C50-48EA-A2DA-01E546990F28"); }
        }

        public bool Available
        {
	        get { return true; }
        }

        public List<String> MenuItems
        {
	        get {
                // Built anew on each read, so a caller editing the list leaves later reads
                // unchanged.
                List<String> myList = new List<String>();
                myList.Add("E-mail Parent/Carer");
                myList.Add("E-mail Contact");
                return myList;
	        }
        }

        public bool ConfigurationScreen(ref string _staticConfigData)
        {
            MessageBox.Show("Configuration not implemented!", "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Reports true after the message while leaving the configuration string untouched.
            return true;
        }        

        #endregion
        
        public Guid Signature
        {
            // Kept distinct from Id.
            get { return new Guid("234DE0CE-8C51-48EA-A2DA-01E546990F28"); }
        }

    }
}
