/*
 * Wraps native GenericModel objects in managed classes that hold raw pointers. Element wrappers
 * (Value, StringValue, EnumDefinition, Property, Attrib, Component) keep a pointer they do not
 * own, so each is usable only while the native object that returned it still exists. The list
 * wrappers turn a native list into a new List of element wrappers on each call by walking indexes
 * through the native size and at functions. EcuDoc creates the native document and wraps its three
 * native lists. Disposing EcuDoc or GenModelMappingLoad frees its native object and sets the
 * pointer to null, so a second Dispose makes no native call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace GenericModelNet
{
    public unsafe class Value
    {
        /// <summary>
        /// Shared with subclasses so they can call native getters on it; Value never frees it.
        /// </summary>
        protected GenericModel.VGMValue *mpNative;

        internal Value(GenericModel.VGMValue *pValue)
        {
            mpNative = pValue;
        }
        /// <summary>
        /// The base class has no native content to render; StringValue overrides this to read its
        /// native string.
        /// </summary>
        public virtual string GetValueAsString()
        {
            return "";
        }

    }
    public unsafe partial class StringValue : Value
    {
        internal StringValue(GenericModel.VGMValue* pValue) : base(pValue)
        {
        }
        public string GetValue()
        {
            // Dereferencing the getter's result gives the character pointer that the string
            // constructor copies, up to its terminating null, into a new managed string.
            return new string(*GenericModel.Value_functions.VGMValue_get_szValue(mpNative));
        }
        public override string GetValueAsString()
        {
            return GetValue();
        }
    }
    public unsafe class EnumDefinition
    {
        private GenericModel.VGMenumDefinition* mpNative;
        internal EnumDefinition(GenericModel.VGMenumDefinition* pDefinition)
        {
            mpNative = pDefinition;
        }
    }


    public unsafe class Property
    {
        /// <summary>
        /// Points into a native list owned elsewhere, so this wrapper frees nothing.
        /// </summary>
        private GenericModel.VGMProperty* mpNative;
        internal Property(GenericModel.VGMProperty *pProp)
        {
            mpNative = pProp;
        }
    }
    public unsafe class PropertyList :  IDisposable 
    {
        /// <summary>
        /// This wrapper owns the pointer; it becomes null after release so that later release calls
        /// skip the native functions.
        /// </summary>
        private NativePropertyList* mpNative;
        internal PropertyList(NativePropertyList* pList)
        {
            mpNative = pList;
        }
        /// <summary>
        /// Builds a new list on every call, one wrapper per index from 0 to size minus 1; with a
        /// size of 3 it wraps elements 0, 1 and 2, and with a size of 0 it returns an empty list.
        /// The wrappers point at the native elements and copy nothing.
        /// </summary>
        public List<Property> GetProperties()
        {
            List<Property> result = new List<Property>();
            int nSize = GenericModel.PropertyList_functions.PropertyList_size(mpNative);
            for (int n = 0; n < nSize; n++)
            {
                result.Add(new Property(GenericModel.PropertyList_functions.PropertyList_at(mpNative, n)));
            }
            return result;
        }
        private void ReleaseManagedResources()
        {
            ReleaseUnmanagedResources();
        }
        private void ReleaseUnmanagedResources()
        {
            if (mpNative != null)
            {
                // The list is cleared first and then deleted, both through the same pointer before
                // it is set to null.
                GenericModel.PropertyList_functions.PropertyList_clear(mpNative);
                GenericModel.PropertyList_functions.PropertyList_delete(mpNative);
            }
            mpNative = null;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in the same native release; only the path differs.
            if (disposing)
                ReleaseManagedResources();
            else
                ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since its native list has
            // already been released.
            GC.SuppressFinalize(this);
        }
    }

    public unsafe class Attrib
    {
        private GenericModel.VGMAttribute* mpNative;
        internal Attrib(GenericModel.VGMAttribute* pAttr)
        {
            mpNative = pAttr;
        }
    }
    public unsafe class AttribList : IDisposable
    {
        /// <summary>
        /// Owned native list, released the same way as PropertyList's.
        /// </summary>
        private NativeAttribList* mpNative;
        internal AttribList(NativeAttribList* pList)
        {
            mpNative = pList;
        }
        /// <summary>
        /// Same index walk as PropertyList.GetProperties: a new list on each call, and each Attrib
        /// points at its native element.
        /// </summary>
        public List<Attrib> GetAttributes()
        {
            List<Attrib> result = new List<Attrib>();
            int nSize = GenericModel.AttribList_functions.AttribList_size(mpNative);
            for (int n = 0; n < nSize; n++)
            {
                result.Add(new Attrib(GenericModel.AttribList_functions.AttribList_at(mpNative, n)));
            }
            return result;
        }
        private void ReleaseManagedResources()
        {
            ReleaseUnmanagedResources();
        }
        private void ReleaseUnmanagedResources()
        {
            if (mpNative != null)
            {
                // Clear comes before delete, as in PropertyList.
                GenericModel.AttribList_functions.AttribList_clear(mpNative);
                GenericModel.AttribList_functions.AttribList_delete(mpNative);
            }
            mpNative = null;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseManagedResources();
            else
                ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The native component type; its numbers pass through unchanged.
    /// </summary>
    public enum CompType
    {
    }
    /// <summary>
    /// The native component subtype; its numbers pass through unchanged.
    /// </summary>
    public enum CompSubType
    {
    }

    public unsafe class Component
    {
        private GenericModel.VGMComponent* mpNative;
        internal Component(GenericModel.VGMComponent* pComp)
        {
            mpNative = pComp;
        }
        public CompType Type
        {
            get
            {
                // The native value is read through the getter's pointer on every access, so it
                // tracks the current native value and is not cached at construction.
                return (CompType)(*GenericModel.Component_functions.VGMComponent_get_nCompType(mpNative));
            }
        }
        public CompSubType SubType
        {
            get
            {
                // The same live read as Type, through the subtype getter.
                return (CompSubType)(*GenericModel.Component_functions.VGMComponent_get_nSubType(mpNative));
            }
        }
    }
    public unsafe class ComponentList : IDisposable
    {
        /// <summary>
        /// Owned native list, released the same way as PropertyList's.
        /// </summary>
        private NativeComponentList* mpNative;
        internal ComponentList(NativeComponentList* pList)
        {
            mpNative = pList;
        }
        public List<Component> GetComponents()
        {
            List<Component> result = new List<Component>();
            int nSize = GenericModel.ComponentList_functions.ComponentList_size(mpNative);
            for (int n = 0; n < nSize; n++)
            {
                // Each Component wraps the native element pointer and stays valid only while that
                // list exists.
                result.Add(new Component(GenericModel.ComponentList_functions.ComponentList_at(mpNative, n)));
            }
            return result;
        }
        private void ReleaseManagedResources()
        {
            ReleaseUnmanagedResources();
        }
        private void ReleaseUnmanagedResources()
        {
            if (mpNative != null)
            {
                GenericModel.ComponentList_functions.ComponentList_clear(mpNative);
                GenericModel.ComponentList_functions.ComponentList_delete(mpNative);
            }
            mpNative = null;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseManagedResources();
            else
                ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public unsafe class EcuDoc : IDisposable
    {
        /// <summary>
        /// Owned by this object; the three list wrappers below point into it.
        /// </summary>
        private GenericModel.VGMEcuDoc *mpNative;
        private PropertyList mProperties;
        private AttribList mAttributes;
        private ComponentList mComponents;
        public EcuDoc()
        {
            // The native document has to exist before the three Get calls below, which take its
            // pointer.
            mpNative = GenericModel.Program.VGMEcuDoc_Create();
            // The lists show the document's own native lists, which VGMEcuDoc_Destroy frees.
            mProperties = new PropertyList(GenericModel.Program.VGMEcuDoc_GetProperties(mpNative));
            mAttributes = new AttribList(GenericModel.Program.VGMEcuDoc_GetAttributes(mpNative));
            mComponents = new ComponentList(GenericModel.Program.VGMEcuDoc_GetComponents(mpNative));
        }
        private void ReleaseManagedResources()
        {
            if (mpNative != null)
            {
                // Destroy runs before Delete on the same pointer; after this the cached list
                // wrappers point at freed lists, so the Get methods below are not to be called
                // after Dispose.
                GenericModel.Program.VGMEcuDoc_Destroy(mpNative);
                GenericModel.Program.VGMEcuDoc_Delete(mpNative);
            }
            mpNative = null;
        }
        private void ReleaseUnmanagedResources()
        {
            if (mpNative != null)
            {
                GenericModel.Program.VGMEcuDoc_Destroy(mpNative);
                GenericModel.Program.VGMEcuDoc_Delete(mpNative);
            }
            mpNative = null;
        }


        /// <summary>
        /// Delegates to the cached wrapper, which builds a new managed list on each call.
        /// </summary>
        public List<Property> GetProperties()
        {
            return mProperties.GetProperties();
        }
        public List<Attrib> GetAttributes()
        {
            return mAttributes.GetAttributes();
        }
        public List<Component> GetComponents()
        {
            return mComponents.GetComponents();
        }
        /// <summary>
        /// Hands out the raw pointer without giving up ownership; it returns null after Dispose.
        /// </summary>
        public GenericModel.VGMEcuDoc* GetNativeEcuDoc()
        {
            return mpNative;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseManagedResources();
            else
                ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public unsafe partial class GenModelMappingLoad : IDisposable
        {
        /// <summary>
        /// Owned native object, freed by the release method below.
        /// </summary>
        private GenericModel.VGMModelMappingLoad* mpNative;
        public GenModelMappingLoad()
        {
            mpNative = GenericModel.Program.VGMModelMappingLoad_Create();
        }
        private void ReleaseManagedResources()
        {
            if (mpNative != null)
            {
                GenericModel.Program.VGMModelMappingLoad_Delete(mpNative);
            }
            mpNative = null;
        }
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path frees the native object; Dispose(false) leaves it untouched.
            if (disposing)
                ReleaseManagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
