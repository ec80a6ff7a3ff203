/*
 * Holds one family member's record: identity, personal details, a photo, timestamps, and links to
 * relatives, with parents held as Guids and siblings, children and partners in untyped lists. One
 * constructor builds an empty record with no identity, and the other issues a fresh Guid and fills
 * in the details. AgeString works out an age label from the birth and death years, age turns that
 * label into a number, and ToString uses the label to build a padded one-line summary.
 */
using System;
using System.Drawing;
using System.Collections;

namespace familyTree
{
    /// <summary>
    /// Marked serializable, so every field below, including the photo and the relation lists, goes
    /// with the object when it is serialized.
    /// </summary>
    [Serializable()]
	public class person
	{
		//成员变量
		private Guid _id;
		private String _name;
		private String _sex;
		private date _birthDay;
		private date _dieDay;
		private bool _live;
		private String _beiFen;
		private String _home;
		private String _introduce;
		private Bitmap _photo;
		private DateTime _enterTime;
		private DateTime _changeTime;
		private string _birthLocation;
		private string _education;
		private string _job;
		private string _remarks;
		/// <summary>
		/// Parents are referenced by Guid and stay Guid.Empty until they are set.
		/// </summary>
		private Guid _father;
		private Guid _mother;
		private ArrayList _brothers;
		private ArrayList _children;
		private ArrayList _partner;
		private bool _connection;

		//构造函数
		public person()
		{
			// The parameterless form leaves the id as Guid.Empty and leaves the text, date and
			// photo fields unset, but it still creates the three relation lists so callers can add
			// to them at once.
			_id = Guid.Empty;
			_brothers = new ArrayList();
			_children = new ArrayList();
			_partner = new ArrayList();
		}

		public person(string nam, string se,date birthda, date dieday,bool liv,string beife,
			string paihang, string hom, string intro, Bitmap phot, string birthLoc, 
			string Job, string Remark, string Education)
		{
			// Each call issues a new Guid. enterTime and changeTime are not set here and keep
			// their default value.
			_id = Guid.NewGuid();
			_brothers = new ArrayList();
			_children = new ArrayList();
			_partner = new ArrayList();

			_name = nam;
			_sex = se;
			
			_birthDay = birthda;
			_dieDay = dieday;
			
			_live = liv;
			_beiFen = beife;
			_home = hom;
			_introduce = intro;
			_photo = phot;

			_birthLocation = birthLoc;
			_education = Education;
			_job = Job;
			_remarks = Remark;

		}

		//属性
		public Guid id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public String name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public String sex
		{
			get
			{
				return _sex;
			}
			set
			{
				_sex = value;
			}
		}

		public date birthDay
		{
			get
			{
				return _birthDay;
			}
			set
			{
				_birthDay = value;
			}
		}

		public date dieDay
		{
			get
			{
				return _dieDay;
			}
			set
			{
				_dieDay = value;
			}
		}

		public bool live
		{
			get
			{
				return _live;
			}
			set
			{
				_live = value;
			}
		}

		public String beiFen
		{
			get
			{
				return _beiFen;
			}
			set
			{
				_beiFen = value;
			}
		}

		public String home
		{
			get
			{
				return _home;
			}
			set
			{
				_home = value;
			}
		}

		public String introduce
		{
			get
			{
				return _introduce;
			}
			set
			{
				_introduce = value;
			}
		}

		public Bitmap photo
		{
			get
			{
				return _photo;
			}
			set
			{
				_photo = value;
			}
		}

		public DateTime enterTime
		{
			get
			{
				return _enterTime;
			}
			set
			{
				_enterTime = value;
			}
		}

		public DateTime changeTime
		{
			get
			{
				return _changeTime;
			}
			set
			{
				_changeTime = value;
			}
		}

		public string birthLocation
		{
			get
			{
				return _birthLocation;
			}
			set
			{
				_birthLocation = value;
			}
		}

		public string education
		{
			get
			{
				return _education;
			}
			set
			{
				_education = value;
			}
		}

		public string job
		{
			get
			{
				return _job;
			}
			set
			{
				_job = value;
			}
		}

		public string remarks
		{
			get
			{
				return _remarks;
			}
			set
			{
				_remarks = value;
			}
		}

		public Guid father
		{
			get
			{
				return _father;
			}
			set
			{
				_father = value;
			}
		}

		public Guid mother
		{
			get
			{
				return _mother;
			}
			set
			{
				_mother = value;
			}
		}

		public ArrayList brothers
		{
			get
			{
				return _brothers;
			}
			set
			{
				_brothers = value;
			}
		}

		public ArrayList children
		{
			get
			{
				return _children;
			}
			set
			{
				_children = value;
			}
		}

		public ArrayList partner
		{
			get
			{
				return _partner;
			}
			set
			{
				_partner = value;
			}
		}

		public bool setConnection
		{
			get
			{
				return _connection;
			}
			set
			{
				_connection = value;
			}
		}

		//方法
		public String AgeString()
		{
			try
			{
				// A birth year of zero or less counts as unknown. Age is counted inclusively as
				// the year difference plus one, so a difference of 30 gives 31.
				if (birthDay.year <= 0)
				{
					return "未知";
				}
				if (live)
				{
					// For a living person the current year is the end point.
					return (DateTime.Now.Year - birthDay.year + 1).ToString();
				}
				else
				{
					// A dead person with no usable death year gets the placeholder. Any exception
					// during the calculation also yields it.
					if (dieDay.year <= 0)
					{
						return "未知";
					}
					return (dieDay.year - birthDay.year + 1).ToString();
				}
				
			}
			catch
			{
				return "未知";
			}
		}

		public int age()
		{
			try
			{
				// The placeholder text fails to parse, so -1 means the age is unknown.
				return int.Parse(AgeString());
			}
			catch
			{
				return -1;
			}
		}

		public override string ToString()
		{

			try
			{
				string side = "  ";
				// A check mark flags a person whose connection flag is set; everyone else gets two
				// spaces in its place.
				if (setConnection)
					side = "√";

				// A null name or sex makes getFullString throw, and the catch turns that into an
				// empty string.
				return side + getFullString(name, 4) + getFullString(sex,2) + getFullString(AgeString(), 3);
			}
			catch (Exception)
			{
				return "";
			}
		}
		private string getFullString(string s,int x)
		{
			// Each missing character is made up with two spaces, so "Li" padded to 4 gains four
			// spaces. Strings already at or over x come back unchanged.
			for (int i = s.Length; i < x; i++)
				s += "  ";
			return s;
		}


	}
}
