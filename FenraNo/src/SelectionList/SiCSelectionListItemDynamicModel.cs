/*
 * Keeps a selection-list item's data in a data merger and reads the item's selected state back out
 * of it. The merger is either passed in or created on first use. Initialize binds the model to one
 * data type, and each Update merges new info into the merger before copying the selected flag from
 * its Data dictionary.
 */
using System;
using System.Windows;
using System.Collections;
using FenraNo.Position;
using System.Collections.Generic;
using FenraNo.Base;
using FenraNo.Diagnostics;
using FenraNo.Data;


namespace FenraNo.SelectionList
{
    public class SiCSelectionListItemDynamicModel :
                           SiCSelectionListItemModel
    {
        private SiIDataMerger _dynamicObject;
        private Type _initType;

        public Type InitType
        {
            get { return _initType; }
        }

        #region DynamicObject

        /// <summary>
        /// Created on first access when no merger was passed in, so Data and Update always have a
        /// merger to work with.
        /// </summary>
        public SiIDataMerger DynamicObject
        {
            get
            {
                if (_dynamicObject== null)
                {
                    _dynamicObject = new SiCDynamicObject();
                }
                return _dynamicObject;
            }
        }

        #endregion
        public SiCSelectionListItemDynamicModel()
        {
        }

        public SiCSelectionListItemDynamicModel(SiIDataMerger dynamicObject)
        {
            _dynamicObject = dynamicObject;
        }

        public SiCSelectionListItemDynamicModel(Type infoTypeForInit)
        {
            Initialize(infoTypeForInit);
        }

        /// <summary>
        /// Binds the model to one data type: a repeat call with the same type only logs a warning,
        /// a different type throws ArgumentException, and a null type throws ArgumentNullException.
        /// </summary>
        public void Initialize(Type dataType)
        {
            if (dataType == null)
                throw new ArgumentNullException("dataType");
            if (_initType == dataType)
            {
                SiCDebugHelper.WarningWithSource(this, "Model is allready initialized");
                return;
            }
            if (_initType != null)
                throw new ArgumentException("dataType <> _initType");
            _initType = dataType;
            InitializeOverride(dataType);
        }

        /// <summary>
        /// Override to prepare the merger differently; the default initializes DynamicObject with
        /// the type.
        /// </summary>
        protected virtual void InitializeOverride(Type dataType)
        {
            DynamicObject.Initialize(dataType);
        }

        /// <summary>
        /// Info is merged first, so the flag read afterwards reflects it; Data must be an
        /// IDictionary&lt;string, object&gt; that holds a bool under IsSelectedPropertyName,
        /// otherwise the read throws.
        /// </summary>
        protected internal override void Update(object info)
        {
            DynamicObject.Update(info);
            IsSelected = (bool)GetProperty(IsSelectedPropertyName);
        }

        public object GetProperty(string propertyName)
        {
            return ((IDictionary<string, object>)Data)[propertyName];
        }

        public object Data
        {
            get {  return DynamicObject.Data; }
        }
    }
}
