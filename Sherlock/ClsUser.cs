using System;
namespace Sherlock 
{
	/// <summary>
	/// Summary description for ClsUser.
	/// </summary>
	[Serializable] 
	internal class ClsUser
	{
		private string m_Surname;
		private string m_Forename;
		private string m_UserId;
		private string m_Comment;
		
		internal string Surname
		{
			get{ return m_Surname; }
			set{ m_Surname = value; }
		}
		internal string Forename
		{
			get{ return m_Forename; }
			set{ m_Forename = value; }
		}
		internal string UserId
		{
			get{ return m_UserId; }
			set{ m_UserId = value; }
		}
		internal string Comment
		{
			get{ return m_Comment; }
			set{ m_Comment = value; }
		}
		/// <summary>
		/// All text fields start empty rather than null, so callers can read Length without a null
		/// check.
		/// </summary>
		internal ClsUser() // constructor
		{
			m_Surname = "";
			m_Forename = "";
			m_UserId = "";
			m_Comment = "";
		}

		#region ICloneable Members
		// for ease of cloning the objects in the 
		// event of multiple sturcture copies as setting strct1=strct asigns value
		// not a copy of the struct
		public object Clone()
		{
			// Each copy is a separate object, so changing a copy's fields leaves the source
			// untouched.
			object ClonedClass = this.MemberwiseClone(); // all fields are immutable, so a shallow copy is a full copy
			return ClonedClass;
		}
		#endregion ICloneable Members	
	
	}
}
