/*
 * Holds one test step's ids, Guid, reference, instruction, expected result and comment, is
 * Serializable, and through ICloneable hands out copies that can be edited independently.
 */
using System;
namespace Sherlock 
{
	/// Summary description for ClsStep.
	[Serializable]
	internal class ClsStep :  ICloneable
	{
		private string m_TestId;
		private string m_StepId;
		private Guid   m_StepGuid;
		private string m_StepRef;
		private string m_Instruction;
		private string m_ExpectedResult;
		private string m_Comment;
		
		internal string TestId
		{
			get{ return m_TestId; }
			set{ m_TestId = value; }
		}
		internal string StepId
		{
			get{ return m_StepId; }
			set{ m_StepId = value; }
		}
		internal Guid StepGuid
		{
			get{ return m_StepGuid; }
			set{ m_StepGuid = value; }
		}
		internal string StepRef
		{
			get{ return m_StepRef; }
			set{ m_StepRef = value; }
		}
		internal string Instruction
		{
			get{ return m_Instruction; }
			set{ m_Instruction = value; }
		}
		internal string ExpectedResult
		{
			get{ return m_ExpectedResult; }
			set{ m_ExpectedResult = value; }
		}
		internal string Comment
		{
			get{ return m_Comment; }
			set{ m_Comment = value; }
		}
		/// <summary>
		/// Every string starts empty, not null, so it can go straight into ClsXml.WrapXmlKeyVal,
		/// which reads Length, unless a setter later assigns null; StepGuid stays Guid.Empty until
		/// set.
		/// </summary>
		internal ClsStep() // constructor
		{
			m_TestId = "";
			m_StepId = "";
			m_StepGuid = Guid.Empty;
			m_StepRef = "";
			m_Instruction = "";
			m_ExpectedResult = "";
			m_Comment = "";
		}
		#region ICloneable Members
		public object Clone()
		{
			object ClonedClass = this.MemberwiseClone(); // all fields are immutable, so a shallow copy is a full copy
			return ClonedClass;
		}
		#endregion ICloneable Members	
	
	}
}
