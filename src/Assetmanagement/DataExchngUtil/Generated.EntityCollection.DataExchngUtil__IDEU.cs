namespace Welririx.AssetManagement.DataExchngUtil
{
    using System;
    using Welririx.Core.Business;
    using Welririx.Core;
    using Welririx.Core.Data;
    using Welririx.Core.Attributes;


	/// <summary>
	/// The Asset Inspection Data Exchange collection class.  This is a strongly typed collection of
	/// <see cref="Welririx.AssetManagement.DataExchngUtil.IDEU"/> components.  
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public class IDEUCollectionBase
		: Welririx.Core.Business.ComponentCollection, 
		  Welririx.AssetManagement.DataExchngUtil.IIDEUCollectionBase
	{
        #region Private Variables
        private Welririx.AssetManagement.DataExchngUtil.IDEUBase.IDEUBaseData _iDEUBaseData = new Welririx.AssetManagement.DataExchngUtil.IDEUBase.IDEUBaseData();
        #endregion // Private Variables

		
		#region Constructors

        /// <exclude/>
        public IDEUCollectionBase()
        {
            m_sTableName = "IDEU";
            this.KeyColumns.Add(new DBRef(m_sTableName, "IDEUKEY"));
            this.SetDefaultValues();
        }

        /// <exclude/>
        public IDEUCollectionBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            m_sTableName = "IDEU";
            this.KeyColumns.Add(new DBRef(m_sTableName, "IDEUKEY"));
            this.SetDefaultValues();
        }
		#endregion // Constructors





		#region Public Properties

		/// <summary>
		/// The private data component in case our business object derives from another, all data is retrieved through the data component
		/// </summary>
        [ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.Restricted)]
		public override Welririx.Core.Business.IComponentData UnderlyingDataStore
		{
			get
			{
                return _iDEUBaseData;
			}
		}

        /// <summary>
        /// Identifies the IDEU Moniker for Serialization.
        /// </summary>
        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.AssetManagement.DataExchngUtil.IDEU";
            }
        }

		/// <summary>
		/// Active keys
		/// </summary>
        public virtual int IDEUKey
		{
			get
			{
                return _iDEUBaseData.IDEUKEY;
			}
			set
			{
				bool needsNotify = false;
				bool needsPropertyChanged = false;
                if (_iDEUBaseData.IDEUKEY != value)
				{
                    _iDEUBaseData.SetDirty("IDEUKEY");
                    needsPropertyChanged = true;
					base.IsValid = false;
					base.IsLoaded = false;
					needsNotify = true;
				}

                if (Component.IsEmptyValue(value))
				{
                    _iDEUBaseData.SetNull("IDEUKEY");
                    _iDEUBaseData.IDEUKEY = NullDefault.IntDefault;

				}
				else
				{
                    _iDEUBaseData.SetNotNull("IDEUKEY");
                    _iDEUBaseData.IDEUKEY = value;

				}
				if (needsNotify)
				{
					this.NotifyParent();
				}
                if (needsPropertyChanged)
                {
                    InternalOnPropertyChanged("IDEUKEY", _iDEUBaseData.IDEUKEY);
                }
			}
		}
		#endregion // Public Properties


		#region Internal Properties


        /// <summary>
        /// Determine serialization assembly based off system license information.
        /// This is required for external extensibility.
        /// </summary>
        public override string SystemLicense
        {
            get
            {
                return "Asset Inspection Data Exchange";
            }
        }
		#endregion // Internal Properties


		#region Public Methods

		/// <summary>
		/// Retrieves the value of the named property.
		/// </summary>
		/// <param name="name">The named property.</param>
		public override object GetDataValue(string name)
		{
			object returnProperty = null;
			switch (name.ToUpper())
			{
                case "IDEUKEY":
                    returnProperty = _iDEUBaseData.IDEUKEY;
                    break;
			default:
				returnProperty = base.GetDataValue(name);
				break;
			}

			return returnProperty;
		}

		/// <summary>
		/// Retrieves the schema table without an instance of the component.
		/// </summary>
		/// <param name="oTable">The instance of the SchemaTable to be retrieved.</param>
		/// <returns></returns>
		public static new Welririx.Core.Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
            return Welririx.AssetManagement.DataExchngUtil.IDEUBase.GetSchemaTable(out oTable);

		}


		/// <summary>
		/// Called by the framework to retrieve the schema table.
		/// </summary>
		/// <param name="oTable">The instance of the SchemaTable to be retrieved.</param>
		/// <returns></returns>
		/// <exclude/>
		protected override Welririx.Core.Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
            return Welririx.AssetManagement.DataExchngUtil.IDEUBase.GetSchemaTable(out oTable);

		}


		/// <summary>
		/// Sets the named property with a value if the value is of the expected type.
		/// </summary>
		/// <param name="name">The named property.</param>
		/// <param name="value">The value to set the named property.</param>
		public override Welririx.Core.Result SetDataValue(string name, object value) 
		{
			Welririx.Core.Result returnResult = Welririx.Core.Result.Success;

			switch (name.ToUpper())
			{
                case "IDEUKEY":
                    {
                        if (value is Int32)
                        {
                            if ((Int32)value != _iDEUBaseData.IDEUKEY)
                            {
                                _iDEUBaseData.SetDirty("IDEUKEY");
                                IsValid = false;
                                IsLoaded = false;
                                _iDEUBaseData.IDEUKEY = (Int32)value;
                                this.NotifyParent();
                                InternalOnPropertyChanged("IDEUKEY", _iDEUBaseData.IDEUKEY);
                            }

                            if (Component.IsEmptyValue(value))
                            {
                                _iDEUBaseData.SetNull("IDEUKEY");
                            }
                            else
                            {
                                _iDEUBaseData.SetNotNull("IDEUKEY");
                            }
                        }
                        else
                        {
                            returnResult = 
                                new Welririx.Core.Result((int)ComponentResource.ERROR_INVALID_VALUE_GET_INFO, 
                                ResultSeverity.Error, 
                                LoadLocalString(Welririx.Core.Business.Resource.ERROR_INVALID_VALUE, 
                                new string[]{name, "System.Int32", Convert.ToString(value)}));
                        }
                        break;
                    }
             	default:
				    returnResult = base.SetDataValue(name, value);
				    break;
			}

			return returnResult;
		}

		/// <summary>
		/// Initializes the default values from all columns.
		/// </summary>
		public override void SetDefaultValues()
		{
            _iDEUBaseData.ADDBY = NullDefault.StringDefault;
            _iDEUBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _iDEUBaseData.IDEUKEY = NullDefault.IntDefault;
            _iDEUBaseData.MODBY = NullDefault.StringDefault;
            _iDEUBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _iDEUBaseData.MODNO = NullDefault.StringDefault;
            _iDEUBaseData.OPRGRPCODE = NullDefault.StringDefault;
            _iDEUBaseData.REGNAME = NullDefault.StringDefault;
            _iDEUBaseData.REGNO = NullDefault.StringDefault;
            _iDEUBaseData.SERIALNO = NullDefault.StringDefault;
            _iDEUBaseData.SITEID = NullDefault.StringDefault;
            _iDEUBaseData.SOURCETYPE = NullDefault.IntDefault;


			base.SetDefaultValues();
		}

		#endregion //Public Methods
	}
}
