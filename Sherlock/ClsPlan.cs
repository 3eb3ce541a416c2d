/*
 * Holds one plan read from an import: its id, name, reference and Guid, plus the ProjectId it
 * belongs to. The constructor starts the strings empty and the Guid at Guid.Empty, so unset fields
 * are never null.
 */
using System;

namespace Sherlock
{
	[Serializable()]
	internal class ClsPlan
	{
		private string m_ProjectId;
		private string m_PlanName;
		private string m_PlanRef;
		private string m_PlanId;
		private Guid m_PlanGuid;
		internal string ProjectId
		{
			get{return m_ProjectId;}
			set{m_ProjectId = value;}
		}

		internal string PlanName
		{
			get{return m_PlanName;}
			set{m_PlanName = value;}
		}

		internal string PlanRef
		{
			get{return m_PlanRef;}
			set{m_PlanRef = value;}
		}

		internal string PlanId
		{
			get{return m_PlanId;}
			set{m_PlanId = value;}
		}

		internal Guid PlanGuid
		{
			get{return m_PlanGuid;}
			set{m_PlanGuid = value;}
		}

		internal ClsPlan ()
		{
			m_ProjectId = "";
			m_PlanName = "";
			m_PlanRef = "";
			m_PlanId = "";
			m_PlanGuid = Guid.Empty;
		}

		/// <summary>
		/// The copy is shallow, but the fields are strings and a Guid, so it shares no mutable
		/// state with the original.
		/// </summary>
		public object Clone ()
		{ 
			// NOTE: needs to be cast onto the correct class
			return MemberwiseClone ();
		}
	}
}
