namespace LightSwitchApplication.Implementation
{
    #region Entity Class

    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LightSwitchApplication", Name="TreeGridData")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public class TreeGridData : System.Data.Objects.DataClasses.EntityObject, LightSwitchApplication.TreeGridData.DetailsClass.IImplementation, Microsoft.LightSwitch.Internal.IEntityImplementation
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TreeGridData object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="rowVersion">Initial value of RowVersion.</param>
        /// <param name="taskId">Initial value of TaskId.</param>
        /// <param name="taskName">Initial value of TaskName.</param>
        /// <param name="startDate">Initial value of StartDate.</param>
        /// <param name="endDate">Initial value of EndDate.</param>
        /// <param name="progress">Initial value of Progress.</param>
        public static TreeGridData CreateTreeGridData(int id, byte[] rowVersion, int taskId, string taskName, string startDate, string endDate, string progress)
        {
            TreeGridData entity = new TreeGridData();
            entity.Id = id;
            entity.RowVersion = rowVersion;
            entity.TaskId = taskId;
            entity.TaskName = taskName;
            entity.StartDate = startDate;
            entity.EndDate = endDate;
            entity.Progress = progress;
            return entity;
        }

        #endregion Factory Method
    
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = value;
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte[] RowVersion
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._RowVersion);
            }
            set
            {
                this.ReportPropertyChanging("RowVersion");
                this._RowVersion = value;
                this.ReportPropertyChanged("RowVersion");
            }
        }
        private byte[] _RowVersion;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskId
        {
            get
            {
                return this._TaskId;
            }
            set
            {
                this.ReportPropertyChanging("TaskId");
                this._TaskId = value;
                this.ReportPropertyChanged("TaskId");
            }
        }
        private int _TaskId;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskName
        {
            get
            {
                return this._TaskName;
            }
            set
            {
                this.ReportPropertyChanging("TaskName");
                this._TaskName = value;
                this.ReportPropertyChanged("TaskName");
            }
        }
        private string _TaskName;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate
        {
            get
            {
                return this._StartDate;
            }
            set
            {
                this.ReportPropertyChanging("StartDate");
                this._StartDate = value;
                this.ReportPropertyChanged("StartDate");
            }
        }
        private string _StartDate;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate
        {
            get
            {
                return this._EndDate;
            }
            set
            {
                this.ReportPropertyChanging("EndDate");
                this._EndDate = value;
                this.ReportPropertyChanged("EndDate");
            }
        }
        private string _EndDate;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Progress
        {
            get
            {
                return this._Progress;
            }
            set
            {
                this.ReportPropertyChanging("Progress");
                this._Progress = value;
                this.ReportPropertyChanged("Progress");
            }
        }
        private string _Progress;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ParentId
        {
            get
            {
                return this._ParentId;
            }
            set
            {
                this.ReportPropertyChanging("ParentId");
                this._ParentId = value;
                this.ReportPropertyChanged("ParentId");
            }
        }
        private global::System.Nullable<int> _ParentId;
    
        #endregion Primitive Properties

        #region IEntityImplementation Interface

        Microsoft.LightSwitch.Internal.IEntityImplementationHost Microsoft.LightSwitch.Internal.IEntityImplementation.Host
        {
            get { return this.__host; }
        }

        private Microsoft.LightSwitch.Internal.IEntityImplementationHost __host;
        void Microsoft.LightSwitch.Internal.IEntityImplementation.Initialize(Microsoft.LightSwitch.Internal.IEntityImplementationHost host)
        {
            this.__host = host;
        }

        #endregion IEntityImplementation Interface

        #region Entity Application Partial Methods
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (__host != null)
            {
                __host.RaisePropertyChanged(propertyName);
            }
        }

        #endregion Entity Application Partial Methods
    }

    #endregion Entity Class
}
