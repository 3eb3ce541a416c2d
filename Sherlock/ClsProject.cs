/*
 * Holds one project's name, id, reference and Guid, with the strings starting empty and the Guid
 * at Guid.Empty; Clone gives Test.ProjectAdd a separate copy to store.
 */
using System;

namespace Sherlock
{
	[Serializable()]
	internal class ClsProject
	{
		private string m_ProjectName;
		private string m_ProjectId;
		private Guid m_ProjectGuid;
		private string m_ProjectRef;
		
		internal string ProjectName
		{
			get{return m_ProjectName;}
			set{m_ProjectName = value;}
		}

		internal string ProjectId
		{
			get{return m_ProjectId;}
			set{m_ProjectId = value;}
		}

		internal Guid ProjectGuid
		{
			get{return m_ProjectGuid;}
			set{m_ProjectGuid = value;}
		}

		internal string ProjectRef
		{
			get{return m_ProjectRef;}
			set{m_ProjectRef = value;}
		}

		internal ClsProject ()
		{
			m_ProjectName = "";
			m_ProjectId = "";
			m_ProjectGuid = Guid.Empty;
			m_ProjectRef = "";
		}

		public object Clone ()
		{
			// NOTE: needs to be cast onto the correct class
			return MemberwiseClone ();
		}
	}
}
