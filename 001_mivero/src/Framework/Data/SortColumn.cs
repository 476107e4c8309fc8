/*
 * Holds one sort column name with its direction and reads it from a comma-separated sort
 * expression, one item per call.
 */
using System;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Data {
	public class SortColumn : BaseColumn {
		private SortDirection m_eSortDirection;

		public SortDirection SortDirection {
			get {
				return this.m_eSortDirection;
			}
			set {
				this.m_eSortDirection = value;
			}
		}
		/// <summary>
		/// Consumes the first comma-separated item, written as name and optional asc or desc, and
		/// returns the rest with its leading spaces removed, so callers can loop until the result
		/// is empty. Example: "Price desc, Name" sets Name to Price and the direction to
		/// Descending, then returns "Name". Any other direction word leaves the current direction
		/// unchanged.
		/// </summary>
		public string Parse(string sExpression) {
			string sEpurateExpression = string.Empty;
			int iIndex = sExpression.IndexOf(',');
			if(iIndex > 0) {
				sEpurateExpression = sExpression.Substring(0, iIndex);
				iIndex++;
				sExpression = sExpression.Substring(iIndex, sExpression.Length - iIndex).TrimStart();
			} else {
				sEpurateExpression = sExpression;
				sExpression = string.Empty;
			}
			if(!string.IsNullOrEmpty(sEpurateExpression)) {
				string[] aParts = sEpurateExpression.Split(' ');
				this.Name = aParts[0].Trim();
				if(aParts.Length > 1) {
					string sDirection = aParts[1].Trim().ToLowerInvariant();
					if(sDirection == "asc") {
						this.m_eSortDirection = SortDirection.Ascending;
					}
					if(sDirection == "desc") {
						this.m_eSortDirection = SortDirection.Descending;
					}
				}
			}
			return sExpression;
		}

		#region ICloneable Members
		/// <summary>
		/// Copies only the name and the direction.
		/// </summary>
		public override object Clone() {
			SortColumn oClone = new SortColumn() {
				Name = this.Name,
				SortDirection = this.SortDirection
			};
			return oClone;
		}
		#endregion
	}
}
