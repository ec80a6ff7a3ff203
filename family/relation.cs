/*
 * Holds the links between people: a relation ties a first person to either one second person or a
 * group, and a group lists members of one kind. getSecondPersons hides that choice, giving a new
 * list with the single person or the group's members, or an empty list when secondType is false
 * and no group is set.
 */
using System;
using System.Collections;
using System.Drawing;

namespace family
{
    /// <summary>
    /// 关系：type 1 亲子，2 配偶；第二方是一个人(secondType 为 true)或一组人
    /// </summary>
    [Serializable]
    public class relation
    {
        public int type;
        public person firstPerson;
        public bool secondType;
        public person secondPerson;
        public group secondGroup;
        public Guid guid;
        public int familyId;
        public Guid firstGuid;

        public ArrayList getSecondPersons()
        {
            ArrayList al = new ArrayList();
            if (secondType)
            {
                al.Add(secondPerson);
            }
            else if (secondGroup != null)
            {
                al.AddRange(secondGroup.members);
            }
            return al;
        }
    }

    /// <summary>
    /// 一组人：type 1 兄弟，2 配偶
    /// </summary>
    [Serializable]
    public class group
    {
        public int type;
        public ArrayList members = new ArrayList();
        public Guid guid;
        public int familyId;
    }

    [Serializable]
    public class photo
    {
        public Bitmap bmp;
    }
}
