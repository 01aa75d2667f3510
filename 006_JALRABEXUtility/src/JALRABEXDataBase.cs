/*
 * Queues data objects for a transaction and decides, when committed, whether each becomes an
 * insert, an update or a delete. Delete and DeleteList store new objects filled by
 * JALRABEXUtility.CloneDCObj and tagged Delete. Add and AddList store such objects untagged.
 * UpdateTransaction pairs each added object with a pending delete that has the same key fields and
 * turns that pair into a single update. It makes the remaining added objects inserts, then hands
 * every queued entry to the transaction.
 */
using System.Collections.Generic;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// T needs a parameterless constructor because each queued entry is a fresh T filled from the
    /// caller's object.
    /// </summary>
    public class JALRABEXDataBase<T> where T : ISCDDC, new()
    {
        private List<T> addList = new List<T>();
        private List<T> updateList = new List<T>();

        public void Delete(T dObj)
        {
            updateList.Add(new T());
            JALRABEXUtility.CloneDCObj(dObj, updateList[updateList.Count - 1]);
            updateList[updateList.Count - 1].TransType = VALNOLIATransTypeEnum.Delete;
        }

        public void DeleteList(List<T> dList)
        {
            for (int i = 0; i < dList.Count; i++)
            {
                updateList.Add(new T());
                JALRABEXUtility.CloneDCObj(dList[i], updateList[updateList.Count - 1]);
                updateList[updateList.Count - 1].TransType = VALNOLIATransTypeEnum.Delete;
            }
        }

        public void Add(T aObj)
        {
            addList.Add(new T());
            JALRABEXUtility.CloneDCObj(aObj, addList[addList.Count - 1]);
        }

        public void AddList(List<T> aList)
        {
            for (int i = 0; i < aList.Count; i++)
            {
                addList.Add(new T());
                JALRABEXUtility.CloneDCObj(aList[i], addList[addList.Count - 1]);
            }
        }

        /// <summary>
        /// An object that is deleted and re-added with the same keys in sKeyField has its delete
        /// entry take the new values via UpdateDCObj and become an Update. Each delete can be
        /// matched at most once, because it is no longer tagged Delete afterwards. The order of Add
        /// and Delete calls does not matter, since matching happens only here.
        /// </summary>
        public void UpdateTransaction(VALNOLIATransaction tran, params string[] sKeyField)
        {
            //get update obj
            for (int i = 0; i < addList.Count; i++)
            {
                bool bNew = false;
                for (int j = 0; j < updateList.Count; j++)
                {
                    if (updateList[j].TransType == VALNOLIATransTypeEnum.Delete && //only same object be delete and can replace the current status into update
                        JALRABEXUtility.isSameKey(addList[i], updateList[j], sKeyField))
                    {
                        JALRABEXUtility.UpdateDCObj(addList[i], updateList[j]);
                        updateList[j].TransType = VALNOLIATransTypeEnum.Update;
                        bNew = true;
                        break;
                    }
                }
                if (!bNew)
                {
                    updateList.Add(new T());
                    JALRABEXUtility.CloneDCObj(addList[i], updateList[updateList.Count - 1]);
                    // Unmatched added objects are appended as inserts, so in the transaction they
                    // follow every delete and update.
                    updateList[updateList.Count - 1].TransType = VALNOLIATransTypeEnum.Insert;
                }
            }

            //update the data
            for (int i = 0; i < updateList.Count; i++)
                tran.Add(updateList[i]);
        }

    }
}
