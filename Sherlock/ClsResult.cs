/*
 * Holds one step's outcome as a step Guid, a comment and two flags, and is Serializable; Clone
 * returns a separate copy that can be changed without touching this one.
 */
using System;
namespace Sherlock 
{
	/// Summary description for ClsResult.
	[Serializable] 
	internal class ClsResult
	{
		private Guid   m_StepGuid;
		private string m_Comment;
		private bool   m_PassFail;
		private bool   m_Complete;

		internal Guid StepGuid // setter getter properties
		{
			get{ return m_StepGuid; }
			set{ m_StepGuid = value; }
		}
		internal string Comment
		{
			get{ return m_Comment; }
			set{ m_Comment = value; }
		}
		internal bool PassFail
		{
			get{ return m_PassFail; }
			set{ m_PassFail = value; }
		}
		internal bool Complete
		{
			get{ return m_Complete; }
			set{ m_Complete = value; }
		}

		/// <summary>
		/// A new result reads as neither passed nor complete, so PassFail alone cannot tell a step
		/// that has not run from one that failed; StepGuid stays Guid.Empty until it is set.
		/// </summary>
		internal ClsResult() // constructor
		{
			m_StepGuid = Guid.Empty;
			m_Comment = "";
			m_PassFail = false;
			m_Complete = false;
		}
		#region ICloneable Members // for ease of cloning the objects in the event of multiple sturcture copies as setting strct1=strct asigns value not a copy of the struct
		public object Clone()
		{
			object ClonedClass = this.MemberwiseClone(); // all fields are immutable, so a shallow copy is a full copy
			return ClonedClass;
		}
		#endregion ICloneable Members	
	}
}
