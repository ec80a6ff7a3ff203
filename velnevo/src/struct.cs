/*
 * Declares window choices and a struct grouping one person's relatives, with no logic in either.
 */
using family;
using System.Collections;

namespace velnevo
{
    public enum showWin
    {
        主页,
        家谱库,
        信息录入,
        关系设置,
        成员展示,
        系谱图
    }
    /// <summary>
    /// 单人的关系网 结构体
    /// </summary>
    public struct onePersonRelations
    {
        public person father ;
        public person mother ;
        public person grandFather;
        public person grandMoter;
        /// <summary>
        /// These lists are untyped and stay null until a caller creates them.
        /// </summary>
        public ArrayList partner;
        public ArrayList brothers;
        public ArrayList chrildern ;
    }
}
