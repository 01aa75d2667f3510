/*
 * Holds application-wide static state that any form can reach: the main and menu form instances,
 * system and PC registration flags, the menu DataSet and the current rights list.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.Library;

#endregion

namespace JALRABEX.WinApp
{
    public class CurrentApp
    {
        public static frmMain fMain;
        public static frmMenu fMenu;


        public static bool isSystemRegistered = false;
        public static bool isPCRegistered = false;
       

        public static DataSet dsMenu = new DataSet();
        public static List<cUserRights.UserRight> CurrentRights = new List<cUserRights.UserRight>();
    }
}
