#pragma warning disable 1591

namespace LightSwitchApplication.Implementation
{
    public class ApplicationData : global::System.Data.Objects.ObjectContext
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ApplicationData() : 
                base("name=ApplicationData", "ApplicationData")
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        public ApplicationData(string connectionString) : 
                base(connectionString, "ApplicationData")
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection">Database connection</param>
        public ApplicationData(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "ApplicationData")
        {
        }
        private global::System.Data.Objects.ObjectSet<TreeGridData> _TreeGridDatas;
        /// <summary>
        /// There are no comments for TreeGridDatas in the schema.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<TreeGridData> TreeGridDatas
        {
            get
            {
                if ((this._TreeGridDatas == null))
                {
                    this._TreeGridDatas = base.CreateObjectSet<TreeGridData>("TreeGridDatas");
                }
                return this._TreeGridDatas;
            }
        }
        /// <summary>
        /// There are no comments for TreeGridDatas in the schema.
        /// </summary>
        public void AddToTreeGridDatas(TreeGridData treeGridData)
        {
            base.AddObject("TreeGridDatas", treeGridData);
        }
    }
}

#pragma warning restore 1591
