/*
 * Lists, in ascending order, the names of all classes in the calling assembly that derive from
 * JALRABEXFormBase, adding them to the given ListBox.
 */
using System;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public class JALRABEXLoadListbox
    {
        public static void loadListFormBase(ListBox lst)
        {
            // Types come from the assembly whose code called this method, which need not be the
            // one declaring it.
            Type[] forms = System.Reflection.Assembly.GetCallingAssembly().GetTypes();

            foreach (Type type in forms)
            {
                // Indirect descendants also match, but JALRABEXFormBase itself does not.
                if (type.IsSubclassOf(typeof(JALRABEXFormBase)))
                {
                    bool added = false;
                    for (int i = 0; i < lst.Items.Count; i++)
                    {
                        // Inserting before the first larger name keeps the list sorted; every
                        // existing item must be a JALRABEXListItemString.
                        if (string.Compare(type.Name, ((JALRABEXListItemString)lst.Items[i]).Value) < 0)
                        {
                            lst.Items.Insert(i, new JALRABEXListItemString(type.Name, type.Name));
                            added = true;
                            break;
                        }
                    }

                    // With no larger name found, including an empty list, the name goes last: "Dx"
                    // after "Ax" and "Cx".
                    if (!added)
                        lst.Items.Add(new JALRABEXListItemString(type.Name, type.Name));
                }
            }
        }
    }
}
