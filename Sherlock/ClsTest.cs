/*
 * Holds one test read from an import: its id, name, reference, description and Guid, plus the
 * PlanId that links it to a plan. Test.TestAdd stores a Clone, so the importer's instance can be
 * dropped after it is added.
 */
using System;

namespace Sherlock
{
	[Serializable()]
	internal class ClsTest
	{
		#region member variables
		private string m_PlanId;
		private string m_TestId;
		private Guid m_TestGuid;
		private string m_TestName;
		private string m_TestRef;
		private string m_Description;
		#endregion
	
		#region properties
		internal string PlanId 
		{ 
			get{return m_PlanId;} 
			set{m_PlanId = value;}
		}

		internal Guid TestGuid
		{ 
			get{return m_TestGuid;} 
			set{m_TestGuid = value;}
		}

		internal string TestName
		{ 
			get{return m_TestName;} 
			set{m_TestName = value;}
		}

		internal string TestRef
		{ 
			get{return m_TestRef;} 
			set{m_TestRef = value;}
		}

		internal string TestId
		{ 
			get{return m_TestId;} 
			set{m_TestId = value;}
		}

		internal string Description
		{ 
			get{return m_Description;} 
			set{m_Description = value;}
		}
		#endregion
		
		#region constructor
		internal ClsTest ()
		{
			m_TestId = "";
			m_TestGuid = Guid.Empty;
			m_TestName = "";
			m_TestRef = "";
			m_Description = "";
		}
		#endregion
		
		/// <summary>
		/// The copy is independent, since the fields are immutable strings and a Guid, which is a
		/// value type.
		/// </summary>
		public object Clone ()
		{
			// NOTE: needs to be cast onto the correct class
			return MemberwiseClone ();
		}

	}
}
