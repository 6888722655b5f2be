/*
 * Defines the server-side ApplicationData service class, giving it typed access to the current
 * application and to the data workspace it belongs to. It also declares a nested DetailsClass,
 * which builds three static entries when the class is first initialized: one for the TreeGridDatas
 * entity set, one for the SaveChanges operation and one for queries. Each entry is handed the
 * static hook methods that follow. Every hook takes the service instance as its first argument.
 * The permission checks all return true, and the SaveChanges check passes its incoming result
 * through unchanged.
 */
namespace LightSwitchApplication
{
    public sealed class ApplicationDataService : ApplicationData
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        public ApplicationDataService()
        {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        private LightSwitchApplication.Application Application
        {
            get
            {
                // Reads the static Application.Current on every access rather than caching it, so
                // the value is whatever instance is current at the time of the call.
                return LightSwitchApplication.Application.Current;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        private LightSwitchApplication.DataWorkspace DataWorkspace
        {
            get
            {
                // Casts Details to the DataServiceDetails form keyed on ApplicationData and its
                // DetailsClass to reach its DataWorkspace, then narrows that value to this
                // application's DataWorkspace. A non-null object of another type makes either cast
                // throw InvalidCastException.
                return ((LightSwitchApplication.DataWorkspace)(((Microsoft.LightSwitch.Details.Framework.Base.DataServiceDetails<LightSwitchApplication.ApplicationData, LightSwitchApplication.ApplicationData.DetailsClass>)(this.Details)).DataWorkspace));
            }
        }
        
        /// <summary>
        /// Holds only static members, so its entries are built once per AppDomain when the type is
        /// initialized and are shared by every ApplicationDataService instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public sealed class DetailsClass
        {
            /// <summary>
            /// Binds the set name "TreeGridDatas" to twelve delegates by position: four permission
            /// checks, six insert/update/delete hooks, then validation and filter. Swapping two
            /// same-signature arguments would still compile, because the checks share one signature
            /// and the six hooks share another.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static readonly global::Microsoft.LightSwitch.Details.Framework.Server.EntitySetEntry<LightSwitchApplication.ApplicationDataService, LightSwitchApplication.TreeGridData> __TreeGridDatasEntry = new global::Microsoft.LightSwitch.Details.Framework.Server.EntitySetEntry<LightSwitchApplication.ApplicationDataService, LightSwitchApplication.TreeGridData>(
                        "TreeGridDatas",
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_CanInsert,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_CanUpdate,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_CanDelete,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_CanRead,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Inserting,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Inserted,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Updating,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Updated,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Deleting,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Deleted,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Validate,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__TreeGridDatas_Filter);
            
            /// <summary>
            /// Binds the "SaveChanges" name to its permission check and its executing, executed and
            /// failed handlers, passed in that order.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static readonly global::Microsoft.LightSwitch.Details.Framework.Server.OperationEntry<LightSwitchApplication.ApplicationDataService> __SaveChangesEntry = new global::Microsoft.LightSwitch.Details.Framework.Server.OperationEntry<LightSwitchApplication.ApplicationDataService>(
                        "SaveChanges",
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__SaveChanges_CanExecute,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__SaveChanges_Executing,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__SaveChanges_Executed,
                        LightSwitchApplication.ApplicationDataService.DetailsClass.__SaveChanges_Failed);
            
            /// <summary>
            /// Unlike the two entries above, this one takes no name and no permission delegate,
            /// only the executing, executed and failed handlers.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static readonly Microsoft.LightSwitch.Details.Framework.Server.QueryEntry<LightSwitchApplication.ApplicationDataService> ___QueryEntry = new Microsoft.LightSwitch.Details.Framework.Server.QueryEntry<LightSwitchApplication.ApplicationDataService>(LightSwitchApplication.ApplicationDataService.DetailsClass.__Query_Executing, LightSwitchApplication.ApplicationDataService.DetailsClass.__Query_Executed, LightSwitchApplication.ApplicationDataService.DetailsClass.__Query_Failed);
            
            /// <summary>
            /// Each of the four permission checks ignores the service d and returns true, so none
            /// depends on the current user or on data state.
            /// </summary>
            private static bool __TreeGridDatas_CanInsert(LightSwitchApplication.ApplicationDataService d)
            {
                return true;
            }
            
            private static bool __TreeGridDatas_CanUpdate(LightSwitchApplication.ApplicationDataService d)
            {
                return true;
            }
            
            private static bool __TreeGridDatas_CanDelete(LightSwitchApplication.ApplicationDataService d)
            {
                return true;
            }
            
            private static bool __TreeGridDatas_CanRead(LightSwitchApplication.ApplicationDataService d)
            {
                return true;
            }
            
            /// <summary>
            /// The six insert, update and delete hooks each receive the service and the affected
            /// TreeGridData entity e. Their empty bodies make no change to e.
            /// </summary>
            private static void __TreeGridDatas_Inserting(LightSwitchApplication.ApplicationDataService d, LightSwitchApplication.TreeGridData e)
            {
            }
            
            private static void __TreeGridDatas_Inserted(LightSwitchApplication.ApplicationDataService d, LightSwitchApplication.TreeGridData e)
            {
            }
            
            private static void __TreeGridDatas_Updating(LightSwitchApplication.ApplicationDataService d, LightSwitchApplication.TreeGridData e)
            {
            }
            
            private static void __TreeGridDatas_Updated(LightSwitchApplication.ApplicationDataService d, LightSwitchApplication.TreeGridData e)
            {
            }
            
            private static void __TreeGridDatas_Deleting(LightSwitchApplication.ApplicationDataService d, LightSwitchApplication.TreeGridData e)
            {
            }
            
            private static void __TreeGridDatas_Deleted(LightSwitchApplication.ApplicationDataService d, LightSwitchApplication.TreeGridData e)
            {
            }
            
            /// <summary>
            /// Adds nothing to the results builder r, so this hook reports no validation errors for
            /// e.
            /// </summary>
            private static void __TreeGridDatas_Validate(LightSwitchApplication.ApplicationDataService d, LightSwitchApplication.TreeGridData e, Microsoft.LightSwitch.EntitySetValidationResultsBuilder r)
            {
            }
            
            /// <summary>
            /// Returns null rather than a predicate over TreeGridData, so this hook supplies no
            /// condition of its own.
            /// </summary>
            private static System.Linq.Expressions.Expression<System.Func<LightSwitchApplication.TreeGridData, bool>> __TreeGridDatas_Filter(LightSwitchApplication.ApplicationDataService d)
            {
                return null;
            }
            
            /// <summary>
            /// Returns the incoming r unchanged, so the value passed in alone decides the result of
            /// this check.
            /// </summary>
            private static bool __SaveChanges_CanExecute(LightSwitchApplication.ApplicationDataService d, bool r)
            {
                return r;
            }
            
            /// <summary>
            /// Executing and Executed receive the operation's arguments as an untyped object array,
            /// and neither reads nor alters it.
            /// </summary>
            private static void __SaveChanges_Executing(LightSwitchApplication.ApplicationDataService d, object[] args)
            {
            }
            
            private static void __SaveChanges_Executed(LightSwitchApplication.ApplicationDataService d, object[] args)
            {
            }
            
            /// <summary>
            /// Receives the thrown exception ex but neither logs nor rethrows it.
            /// </summary>
            private static void __SaveChanges_Failed(LightSwitchApplication.ApplicationDataService d, object[] args, System.Exception ex)
            {
            }
            
            /// <summary>
            /// The three query hooks receive descriptor objects for the executing, executed and
            /// failed stages and read nothing from them.
            /// </summary>
            private static void __Query_Executing(LightSwitchApplication.ApplicationDataService d, Microsoft.LightSwitch.QueryExecutingDescriptor queryDescriptor)
            {
            }
            
            private static void __Query_Executed(LightSwitchApplication.ApplicationDataService d, Microsoft.LightSwitch.QueryExecutedDescriptor queryDescriptor)
            {
            }
            
            private static void __Query_Failed(LightSwitchApplication.ApplicationDataService d, Microsoft.LightSwitch.QueryExecuteFailedDescriptor queryDescriptor)
            {
            }
        }
    }
}
