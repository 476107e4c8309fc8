/*
 * Maps business entities to view models by naming convention. The static constructor scans every
 * assembly loaded at that moment for types whose name ends in "ViewModel" and whose direct base
 * type is a closing of EntityViewModel<>, and keys each by its name minus that suffix.
 * GetViewModel looks up the entity's runtime type name and falls back to a plain
 * EntityViewModel<T> for that type. The two ToViewModelList extensions apply this to whole lists.
 * Assemblies loaded after the class is first used are never scanned, so their view models are not
 * found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiveRo.Framework.Windows.ViewModels;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Windows.ViewModels
{
    public static class EntityViewModelProvider
    {
        /// <summary>
        /// Keyed by simple type name, not full name, so entity types with the same name in
        /// different namespaces share one entry.
        /// </summary>
        private static Dictionary<string, Type> s_oViewModelTypes = null;

        /// <summary>
        /// Runs once, before the first member of the class is used, and fills the map for the
        /// lifetime of the application domain.
        /// </summary>
        static EntityViewModelProvider()
        {
            s_oViewModelTypes = new Dictionary<string, Type>();

            System.Reflection.Assembly[] oLoadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();

            for (int iAssembliesIndex = 0;
                     iAssembliesIndex < oLoadedAssemblies.Length;
                     iAssembliesIndex++)
            {
                try
                {
                    Type[] arrayTypes = oLoadedAssemblies[iAssembliesIndex].GetTypes();

                    for (int iTypesIndex = 0;
                             iTypesIndex < arrayTypes.Length;
                             iTypesIndex++)
                    {
                        // Only the direct base type is checked: a view model deriving from
                        // EntityViewModel<Customer> qualifies, but one deriving from a subclass of
                        // it is skipped.
                        if (arrayTypes[iTypesIndex].Name.EndsWith("ViewModel") &&
                            arrayTypes[iTypesIndex].BaseType != null &&
                            arrayTypes[iTypesIndex].BaseType.IsGenericType &&
                            arrayTypes[iTypesIndex].BaseType.GetGenericTypeDefinition() == typeof(EntityViewModel<>))
                        {
                            string sEntityTypeName = arrayTypes[iTypesIndex].Name;
                            // For "CustomerViewModel" this removes the 9 characters of "ViewModel"
                            // and yields "Customer"; the key comes from the view model's name, not
                            // from its generic argument.
                            sEntityTypeName = sEntityTypeName.Substring(0, sEntityTypeName.Length - "ViewModel".Length);
                            // Of two qualifying types with the same simple name, even in different
                            // namespaces, only the first one found is registered.
                            if (!s_oViewModelTypes.ContainsKey(sEntityTypeName))
                                s_oViewModelTypes.Add(sEntityTypeName, arrayTypes[iTypesIndex]);
                        }
                    }
                }
                catch (System.Reflection.ReflectionTypeLoadException reTypeLoadEx)
                {
                    // When an assembly's types cannot all be loaded, nothing from that assembly is
                    // registered; the error is logged and the scan goes on with the next assembly.
                    string sEx = reTypeLoadEx.ToString();
                    mivero.Logger.LogListener.Log(sEx, mivero.Logger.LogLevels.error);
                }
            }
        }
                
        /// <summary>
        /// Matches on oEntityType.Name only, so any type with that simple name finds the registered
        /// view model; oEntityType must not be null.
        /// </summary>
        public static bool TryGetType(Type oEntityType, 
                                      out Type oViewModelType)
        {
            if (s_oViewModelTypes.ContainsKey(oEntityType.Name))
            {
                oViewModelType = s_oViewModelTypes[oEntityType.Name];
                return true;
            }
            else
            {
                oViewModelType = null;
                return false;
            }
        }

        /// <summary>
        /// The registered view model needs a public constructor taking the entity, or
        /// Activator.CreateInstance throws; the result is null if the created object is not an
        /// IEntityViewModel.
        /// </summary>
        public static IEntityViewModel GetViewModel(BusinessEntity oEntity)
        {
            IEntityViewModel oViewModel = null;

            Type oViewModelType;
            if (EntityViewModelProvider.TryGetType(oEntity.GetType(), out oViewModelType))
            {
                oViewModel = Activator.CreateInstance(oViewModelType, oEntity) as IEntityViewModel;
            }
            else
            {
                // For an unregistered entity of type Order this builds EntityViewModel<Order>
                // around it.
                Type oGenericEntityViewModelType = typeof(EntityViewModel<>).MakeGenericType(oEntity.GetType());
                oViewModel = Activator.CreateInstance(oGenericEntityViewModelType, oEntity) as IEntityViewModel;
            }                

            return oViewModel;
        }
        
        /// <summary>
        /// Elements that are not BusinessEntity, null included, are skipped, so the result can be
        /// shorter than the input.
        /// </summary>
        public static IList<IEntityViewModel> ToViewModelList(this IList oList)
        {
            List<IEntityViewModel> oViewModels = new List<IEntityViewModel>();

            foreach (object o in oList)
            {
                BusinessEntity oEntity = o as BusinessEntity;

                if (oEntity != null)
                {
                    IEntityViewModel oViewModel = EntityViewModelProvider.GetViewModel(oEntity);
                    oViewModels.Add(oViewModel);
                }
            }

            return oViewModels;
        }

        /// <summary>
        /// Returns one view model per element, in input order; a null element makes GetViewModel
        /// throw.
        /// </summary>
        public static IList<EntityViewModel<T>> ToViewModelList<T>(this IList<T> oList)
            where T : BusinessEntity
        {
            List<EntityViewModel<T>> oViewModels = new List<EntityViewModel<T>>();

            foreach (T oEntity in oList)
            {
                // The view model is built for the runtime type. If an element is a subclass of T,
                // or its registered view model derives from another closing, the cast yields null
                // and a view model for T is built instead.
                EntityViewModel<T> oViewModel = EntityViewModelProvider.GetViewModel(oEntity) as EntityViewModel<T>;
                if (oViewModel == null)
                {
                    Type oViewModelType;
                    // Retries with the view model registered for T itself, then falls back to a
                    // plain EntityViewModel<T>, so no null is ever added to the list.
                    if (EntityViewModelProvider.TryGetType(typeof(T), out oViewModelType))
                        oViewModel = Activator.CreateInstance(oViewModelType, oEntity) as EntityViewModel<T>;
                    if (oViewModel == null)
                        oViewModel = new EntityViewModel<T>(oEntity);
                }
                oViewModels.Add(oViewModel);
            }

            return oViewModels;
        }        
    }
}
