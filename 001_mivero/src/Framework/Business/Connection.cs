/*
 * Turns a relation's key definitions into query parameters. Each KeyInfo pairs a column name with
 * a reflected property, and GetParameters reads those properties from a container entity to
 * produce one DataParameter per key, in Keys order.
 */
using MiveRo.Framework.Data;
using System.Reflection;

namespace MiveRo.Framework.Business
{
    public class Connection
    {
        #region Properties

        public string Name { get; set; }
        public KeyInfo[] Keys { get; set; }
        public bool LazyLoad { get; set; }
        public int Order { get; set; }
        
        #endregion Properties

        #region Vari Metodi

        /// <summary>
        /// Returns null, not an empty array, when Keys is unset. Otherwise element i is built from
        /// Keys[i], so two keys give a two-element array whose order follows Keys.
        /// </summary>
        public DataParameter[] GetParameters(BusinessEntity oContainer)
        {
            if (Keys != null)
            {
                DataParameter[] oDataParameters = new DataParameter[Keys.Length];
                for(int i = 0; i < Keys.Length; i ++)
                {
                    oDataParameters[i] = Keys[i].GetKey(oContainer);
                }
                return oDataParameters;
            }
            return null;
        }

        #endregion Vari Metodi

        #region Classi nidificate

        /// <summary>
        /// Contiene le informazioni di connessione ad un'entità
        /// </summary>
        public class KeyInfo
        {
            #region Properties

            /// <summary>
            /// Nome della colonna che realizza la connessione
            /// </summary>
            public string Column { get; set; }


            /// <summary>
            /// Proprietà eventualmente assegnata a questa connessione
            /// </summary>
            public PropertyInfo Property { get; set; }

            #endregion Properties

            /// <summary>
            /// Reads Property from oContainer by reflection, so Property must be set and must
            /// belong to the container's type.
            /// </summary>
            public DataParameter GetKey(BusinessEntity oContainer)
            {
                return new DataParameter(Column, Property.GetValue(oContainer, null));
            }
        }

        #endregion Classi nidificate
    }
}
