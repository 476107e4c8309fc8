/*
 * Holds one join step (the joined source, the join mode and the linking condition) and can copy
 * it.
 */
using System;
using System.Xml.Serialization;

namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// A databae join operation
	/// </summary>

	public class JoinOperator : ICloneable
	{
		private ComposedEntitySource m_oLinkedTable;
		public ComposedEntitySource LinkedTable
		{
			get { return m_oLinkedTable; }
			set { m_oLinkedTable = value; }
		}

		private JoinModes m_eMode;
		public JoinModes Mode
		{
			get { return m_eMode; }
			set { m_eMode = value; }
		}

		private BooleanExpression m_oJoinCondition;
		public BooleanExpression JoinCondition
		{
			get { return m_oJoinCondition; }
			set { m_oJoinCondition = value; }
		}

		/// <summary>
		/// Source and condition are copied through their own Clone and cast with as, so both must
		/// be set before cloning; the mode enum is copied by value.
		/// </summary>
		public object Clone()
		{
			return new JoinOperator()
				{
					m_oLinkedTable = m_oLinkedTable.Clone() as ComposedEntitySource,
					m_eMode = m_eMode,
					m_oJoinCondition = m_oJoinCondition.Clone() as BooleanExpression
				};
		}
	}
}
