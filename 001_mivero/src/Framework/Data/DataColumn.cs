/*
 * Describes a column for queries: alias, database type, size, key, generated and timestamp flags
 * and an optional value generator on top of the inherited name.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using MiveRo.Framework.Data.Sources;
using MiveRo.Framework.Data.Attributes;

namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Describes the requirements of a column concerning a query
    /// </summary>
    public class DataColumn : BaseColumn
    {
        public string Alias { get; set; }
        public DbType DataType { get; set; }
        public int Size { get; set; }
        
        //Flags
        public bool IsPrimaryKey { get; set; }
        public bool IsGenerated { get; set; }
        public bool IsTimestamp { get; set; }

        public DataColumnGenerator Generator { get; set; }

        /// <summary>
        /// Always builds a plain DataColumn, so cloning a DataAggregateColum returns the base type
        /// without its Function.
        /// </summary>
        public override object Clone()
        {
            DataColumn oCol = new DataColumn();
            oCol.Name = this.Name;
            oCol.Alias = this.Alias;
            oCol.DataType = this.DataType;
            oCol.Size = this.Size;
            oCol.IsPrimaryKey = this.IsPrimaryKey;
            oCol.IsGenerated = this.IsGenerated;
            oCol.IsTimestamp = this.IsTimestamp;
            // The generator is copied through its own Clone only when one is set; otherwise the
            // copy keeps null.
            if (this.Generator != null)
                oCol.Generator = this.Generator.Clone() as DataColumnGenerator;

            return oCol;
        }
    }
}
