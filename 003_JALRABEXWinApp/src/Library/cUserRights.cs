/*
 * Builds and answers the per-user form permissions. LoadUserRights reads the menu definition from
 * XML into CurrentApp.dsMenu. For customer accounts that are not system admins, it queries role
 * permissions, turns each menu code's letter string into a UserRight in CurrentApp.CurrentRights,
 * and deletes menu entries the user has no right to. For every account, it then collapses empty
 * menu groups and tags each form row with its group. getFormRight, isFormAllowAccess and
 * isFormAllowReportAccess read that list afterwards, so LoadUserRights must run first; they grant
 * everything to non-customer accounts and system admins.
 */
using System;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.Library
{
    public class cUserRights
    {
        /// <summary>
        /// Seven independent permission flags for one form; all start false unless a constructor
        /// sets them.
        /// </summary>
        public class Right
        {
            private bool _Readable;
            private bool _Newable;
            private bool _Editable;
            private bool _Deleteable;
            private bool _Printable;
            private bool _ViewHistoryable;
            private bool _Reportable;
            
            public Right()
            {
                _Readable = false;
                _Newable = false;
                _Editable = false;
                _Deleteable = false;
                _Printable = false;
                _ViewHistoryable = false;
                _Reportable = false;
            }

            /// <summary>
            /// Sets every flag to the same value; getFormRight uses true for unrestricted accounts
            /// and false when no entry matches.
            /// </summary>
            public Right(bool bRight)
            {
                _Readable = bRight;
                _Newable = bRight;
                _Editable = bRight;
                _Deleteable = bRight;
                _Printable = bRight;
                _ViewHistoryable = bRight;
                _Reportable = bRight;
            }

            public Right(bool bRead, bool bNew, bool bEdit, bool bDelete, bool bPrint, bool bViewHistory, bool bReport)
            {
                _Readable = bRead;
                _Newable = bNew;
                _Editable = bEdit;
                _Deleteable = bDelete;
                _Printable = bPrint;
                _ViewHistoryable = bViewHistory;
                _Reportable = bReport;
            }

            /// <summary>
            /// Parses a letter string: blank or whitespace-only grants everything, otherwise each
            /// flag is set by whether its letter appears anywhere, case-sensitively and in any
            /// order. For example "R E" gives Readable and Editable only, while "  " gives all
            /// seven. sRight must not be null because Trim is called on it first.
            /// </summary>
            public Right(string sRight)
            {
                if (sRight.Trim() == "")
                {
                    _Readable = true;
                    _Newable = true;
                    _Editable = true;
                    _Deleteable = true;
                    _Printable = true;
                    _ViewHistoryable = true;
                    _Reportable = true;
                }
                else
                {
                    // Letters map as R read, N new, E edit, D delete, P print, H view history, T
                    // report; spaces and any other characters are ignored.
                    _Readable = sRight.Contains("R");
                    _Newable = sRight.Contains("N");
                    _Editable = sRight.Contains("E");
                    _Deleteable = sRight.Contains("D");
                    _Printable = sRight.Contains("P");
                    _ViewHistoryable = sRight.Contains("H");
                    _Reportable = sRight.Contains("T");
                }
            }

            public bool Readable
            {
                get { return _Readable; }
                set { _Readable = value; }
            }

            public bool Newable
            {
                get { return _Newable; }
                set { _Newable = value; }
            }

            public bool Editable
            {
                get { return _Editable; }
                set { _Editable = value; }
            }

            public bool Deleteable
            {
                get { return _Deleteable; }
                set { _Deleteable = value; }
            }

            public bool Printable
            {
                get { return _Printable; }
                set { _Printable = value; }
            }

            public bool ViewHistoryable
            {
                get { return _ViewHistoryable; }
                set { _ViewHistoryable = value; }
            }

            public bool Reportable
            {
                get { return _Reportable; }
                set { _Reportable = value; }
            }
        }

        /// <summary>
        /// One permitted menu entry: the menu code, the category ID, the display name and form name
        /// taken from the menu XML, plus the parsed Right. Lookups match on either Code or Form.
        /// </summary>
        public class UserRight
        {
            private string _Code;
			private string _Category;
			private string _Name;
			private string _Form;
			private Right _Right;

            public UserRight(string sCode, string sCategory, string sName, string sForm, string sRight)
            {
                _Code = sCode;
				_Category = sCategory;
				_Name = sName;
				_Form = sForm;
				_Right = new Right(sRight);
            }

            public string Code
            {
                get { return _Code; }
                set { _Code = value; }
            }

			public string Category
            {
                get { return _Category; }
                set { _Category = value; }
            }

            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }

            public string Form
            {
                get { return _Form; }
                set { _Form = value; }
            }

            /// <summary>
            /// Read-only reference, but the Right object itself has setters and getFormRight hands
            /// out this same instance.
            /// </summary>
            public Right Right
            {
                get { return _Right; }
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes an
        /// empty string. cUtility also uses this when building document filters.
        /// </summary>
        internal static string escapeSql(string sValue)
        {
            if (sValue == null)
                return "";
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Must run before any of the lookup methods below, since they read
        /// CurrentApp.CurrentRights and CurrentApp.dsMenu, which only this method fills.
        /// </summary>
        public static void LoadUserRights()
        {
            // A missing menu file throws from the FileStream constructor before dsMenu is
            // replaced.
            System.IO.FileStream xmlStream = new System.IO.FileStream(CurrentAccess.sBinPath + "\\XML\\Menu.xml", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            CurrentApp.dsMenu = new System.Data.DataSet();
            CurrentApp.dsMenu.ReadXml(xmlStream);
            // Extra column that the grouping pass at the end fills with the code of the enclosing
            // group header.
            CurrentApp.dsMenu.Tables["SubMenu"].Columns.Add("SubSubMenu");
            xmlStream.Close();

            //----- USER RIGHTS-----//
            CurrentApp.CurrentRights.Clear();
            // Only customer accounts without system admin are filtered; everyone else keeps the
            // full menu and an empty rights list, and the lookup methods grant them all rights
            // anyway.
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer && !CurrentAccess.isSysAdmin)
            {
                // Splits each role's sModuleAction into ten single characters, then takes the MAX
                // of each position per menu code and concatenates them, so a user in several roles
                // gets the letters of all of them. For example, roles with "RN" and "R E" give R,
                // N and E in positions one to three, which Right reads as Readable, Newable and
                // Editable.
                string sSQL = "SELECT sMenuCode, MAX(A1) + MAX(A2) + MAX(A3) + MAX(A4) + MAX(A5) + MAX(A6) + MAX(A7) + MAX(A8) + MAX(A9) + MAX(A10) AS sModuleAction" + System.Environment.NewLine;
                sSQL += "FROM (" + System.Environment.NewLine;
                sSQL += "  SELECT jalrabexModule.sMenuCode, SUBSTRING(sModuleAction,1,1) AS A1, SUBSTRING(sModuleAction,2,1) AS A2, SUBSTRING(sModuleAction,3,1) AS A3," + System.Environment.NewLine;
                sSQL += "    SUBSTRING(sModuleAction,4,1) AS A4, SUBSTRING(sModuleAction,5,1) AS A5, SUBSTRING(sModuleAction,6,1) AS A6, SUBSTRING(sModuleAction,7,1) AS A7," + System.Environment.NewLine;
                sSQL += "    SUBSTRING(sModuleAction,8,1) AS A8, SUBSTRING(sModuleAction,9,1) AS A9, SUBSTRING(sModuleAction,10,1) AS A10" + System.Environment.NewLine;
                sSQL += "  FROM jalrabexUserRole" + System.Environment.NewLine;
                sSQL += "  INNER JOIN jalrabexModule ON jalrabexUserRole.sRoleId = jalrabexModule.sRoleId" + System.Environment.NewLine;
                // When a template user is set, its role assignments are used instead of the
                // signed-in user's own; the company filter always uses the current company.
                if (CurrentAccess.sUserTemplate == "")
                    sSQL += "  WHERE jalrabexUserRole.sUserId = '" + escapeSql(CurrentAccess.sUserId) + "' AND jalrabexModule.sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) + "' " + System.Environment.NewLine;
                else
                    sSQL += "  WHERE jalrabexUserRole.sUserId = '" + escapeSql(CurrentAccess.sUserTemplate) + "' AND jalrabexModule.sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) + "' " + System.Environment.NewLine;
                // Two fixed menu codes are unioned in with read, new, edit and delete, so every
                // filtered user keeps them whatever their roles.
                sSQL += "UNION SELECT 'UAPWD' AS sMenuCode, 'R' AS A1, 'N' AS A2, 'E' AS A3, 'D' AS A4, ' ' AS A5, ' ' AS A6, ' ' AS A7, ' ' AS A8, ' ' AS A9, ' ' AS A10 " + System.Environment.NewLine;
                sSQL += "UNION SELECT 'UAUDS' AS sMenuCode, 'R' AS A1, 'N' AS A2, 'E' AS A3, 'D' AS A4, ' ' AS A5, ' ' AS A6, ' ' AS A7, ' ' AS A8, ' ' AS A9, ' ' AS A10 ) A " + System.Environment.NewLine;
                sSQL += "GROUP BY sMenuCode " + System.Environment.NewLine;
                
                System.Data.DataSet dsRights = JALRABEX.Utility.JALRABEXUtility.getDataSet(sSQL, false);
                // Each result row becomes a UserRight only if its menu code matches a SubMenu row
                // whose Category_Id also matches a Category row; only the first matching rows are
                // used, and codes with no match are dropped.
                foreach (System.Data.DataRow dr in dsRights.Tables[0].Rows)
                {
                    string sCode = dr["sMenuCode"].ToString();
                    foreach (System.Data.DataRow drMenu in CurrentApp.dsMenu.Tables["SubMenu"].Rows)
                    {
                        if (sCode == drMenu["Code"].ToString())
                        {
                            foreach (System.Data.DataRow drCategory in CurrentApp.dsMenu.Tables["Category"].Rows)
                            {
                                if (drMenu["Category_Id"].ToString() == drCategory["Category_Id"].ToString())
                                {
                                    // The category stored is the Category row's ID column, not the
                                    // Category_Id join key.
                                    CurrentApp.CurrentRights.Add(new UserRight(sCode, drCategory["ID"].ToString(), drMenu["Name"].ToString(), drMenu["Form"].ToString(), dr["sModuleAction"].ToString()));
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }

                // Removes form entries the user has no right to, while rows with a blank Form are
                // group headers and stay for the next pass. The index is not advanced after a
                // Delete, relying on the deleted row leaving Rows so the next row takes position
                // i.
                for (int i = 0; i < CurrentApp.dsMenu.Tables["SubMenu"].Rows.Count; )
                {
                    if (CurrentApp.dsMenu.Tables["SubMenu"].Rows[i]["Form"].ToString().Trim() != "")
                    {
                        bool bShow = false;
                        string sCode = CurrentApp.dsMenu.Tables["SubMenu"].Rows[i]["Code"].ToString();
                        foreach (UserRight uRight in CurrentApp.CurrentRights)
                        {
                            if (uRight.Code == sCode)
                            {
                                bShow = true;
                                break;
                            }
                        }
                        if (!bShow)
                            CurrentApp.dsMenu.Tables["SubMenu"].Rows[i].Delete();
                        else
                            i++;
                    }
                    else
                        i++;
                }
            }
                        
            // Grouping pass for all accounts: a blank-Form row opens a group and the next
            // blank-Form row with the same code closes it. sLast holds the code of the open group,
            // or is empty when none is open; sPrev is the code of the header just read.
            string sLast = "";
            string sPrev = "";

            for (int i = 0; i < CurrentApp.dsMenu.Tables["SubMenu"].Rows.Count; )
            {
                if (CurrentApp.dsMenu.Tables["SubMenu"].Rows[i]["Form"].ToString().Trim() == "")
                {
                    sPrev = CurrentApp.dsMenu.Tables["SubMenu"].Rows[i]["Code"].ToString();
                    // A header with a different code while a group is open matches neither branch,
                    // so it stays and sLast is unchanged.
                    if (sLast == "")
                        sLast = sPrev;
                    else if (sLast == sPrev)
                    {
                        // A closing header is removed; if the row now just before it is the
                        // opening header, the group has no forms left and that header goes too,
                        // with i stepping back. Example: rows G, A, G keep G and A, with A tagged
                        // G; rows G, G left after filtering are both removed.
                        CurrentApp.dsMenu.Tables["SubMenu"].Rows[i].Delete();
                        if (i - 1 >= 0)
                        {
                            if (CurrentApp.dsMenu.Tables["SubMenu"].Rows[i - 1]["Code"].ToString() == sLast)
                            {
                                CurrentApp.dsMenu.Tables["SubMenu"].Rows[i - 1].Delete();
                                i--;
                            }
                        }
                        sLast = "";
                        // Skips the increment so the row that moved into the deleted slot is
                        // examined next.
                        continue;
                    }
                }
                else
                {
                    if (sLast != "")
                    {
                        CurrentApp.dsMenu.Tables["SubMenu"].Rows[i]["Name"] = CurrentApp.dsMenu.Tables["SubMenu"].Rows[i]["Name"];
                        // Form rows inside an open group record its code in SubSubMenu; rows
                        // outside any group leave it unset.
                        CurrentApp.dsMenu.Tables["SubMenu"].Rows[i]["SubSubMenu"] = sLast;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Returns all rights for non-customer accounts and system admins. Otherwise it returns the
        /// first UserRight whose Code or Form equals the argument, or no rights when none matches.
        /// The matching instance itself is returned, so changing its properties alters the stored
        /// rights.
        /// </summary>
        public static Right getFormRight(string sCodeOrForm)
        {
            if ((CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer && CurrentAccess.isSysAdmin) || CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer)
                return new Right(true);

            foreach (UserRight uRight in CurrentApp.CurrentRights)
            {
                if (uRight.Code == sCodeOrForm || uRight.Form == sCodeOrForm)
                    return uRight.Right;
            }

            return new Right(false);
        }

        /// <summary>
        /// Same account rule and lookup as getFormRight but returns only the read flag; an unknown
        /// code or form is denied.
        /// </summary>
        public static bool isFormAllowAccess(string sCodeOrForm)
        {
            if ((CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer && CurrentAccess.isSysAdmin) || CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer)
                return true;

            foreach (UserRight uRight in CurrentApp.CurrentRights)
            {
                if (uRight.Code == sCodeOrForm || uRight.Form == sCodeOrForm)
                    return uRight.Right.Readable;
            }

            return false;
        }

        /// <summary>
        /// Same as isFormAllowAccess but answers the report flag, letter T in the permission
        /// string.
        /// </summary>
        public static bool isFormAllowReportAccess(string sCodeOrForm)
        {
            if ((CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer && CurrentAccess.isSysAdmin) || CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer)
                return true;

            foreach (UserRight uRight in CurrentApp.CurrentRights)
            {
                if (uRight.Code == sCodeOrForm || uRight.Form == sCodeOrForm)
                    return uRight.Right.Reportable;
            }

            return false;
        }

        /// <summary>
        /// Lists the distinct company codes that the user's roles, or the template user's roles
        /// when one is set, have any module row for; unlike LoadUserRights it applies no
        /// account-type check.
        /// </summary>
        public static System.Data.DataSet getAllowAccessCompany()
        {
            string sSQL = "SELECT DISTINCT jalrabexModule.sCompanyCode FROM jalrabexUserRole INNER JOIN jalrabexModule ON jalrabexUserRole.sRoleId = jalrabexModule.sRoleId ";
            if (CurrentAccess.sUserTemplate == "")
                sSQL += "WHERE jalrabexUserRole.sUserId = '" + escapeSql(CurrentAccess.sUserId) + "' ";
            else
                sSQL += "WHERE jalrabexUserRole.sUserId = '" + escapeSql(CurrentAccess.sUserTemplate) + "' ";
            return JALRABEXUtility.getDataSet(sSQL, false);
        }
    }
}
