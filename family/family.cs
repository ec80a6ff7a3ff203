/*
 * Holds one family tree as serializable data: blood-line members and other members in two lists,
 * plus relations, groups, descriptive text, timestamps, an id and a new random guid. addPerson
 * files each person by its familyBlood flag, at most once, and getAllMembers returns both lists
 * joined, blood line first.
 */
using System;
using System.Collections;

namespace family
{
    /// <summary>
    /// 一个家谱：本家族血统成员与其他成员，以及他们之间的关系
    /// </summary>
    [Serializable]
    public class family
    {
        public string familyName = "";
        public string location = "";
        public string writer = "";
        public string remarks = "";
        public DateTime startTime = DateTime.Now;
        public DateTime lastTime = DateTime.Now;
        /// <summary>
        /// 本家族血统成员
        /// </summary>
        public ArrayList familyMembers = new ArrayList();
        /// <summary>
        /// 其他成员
        /// </summary>
        public ArrayList otherMembers = new ArrayList();
        public ArrayList relations = new ArrayList();
        public ArrayList groups = new ArrayList();
        public int id;
        public Guid guid = Guid.NewGuid();

        /// <summary>
        /// 所有成员，先本家族血统成员，后其他成员
        /// </summary>
        public ArrayList getAllMembers()
        {
            ArrayList al = new ArrayList(familyMembers);
            al.AddRange(otherMembers);
            return al;
        }

        /// <summary>
        /// 加入成员，已在家谱中的不再加入
        /// </summary>
        public void addPerson(person p)
        {
            // person does not override Equals, so Contains compares references: a separate person
            // object with the same name or guid is still added.
            if (familyMembers.Contains(p) || otherMembers.Contains(p))
            {
                return;
            }
            if (p.familyBlood)
            {
                familyMembers.Add(p);
            }
            else
            {
                otherMembers.Add(p);
            }
        }
    }
}
