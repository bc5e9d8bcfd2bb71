// Stand-in for the native GenericModel library, which can't be had here: only the calls that
// GenericModelNet makes, plus VGMEcuDoc_AddProperty/AddAttribute/AddComponent for filling a
// document, written in C# over native memory.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A growable array of item pointers; each list owns its items and frees them when cleared.
/// </summary>
internal unsafe struct NativeItems
{
    public void** pItems;
    public int nSize;
    public int nCapacity;

    public static void* Add(NativeItems* pList, void* pItem)
    {
        if (pList->nSize == pList->nCapacity)
        {
            pList->nCapacity = pList->nCapacity * 2 + 4;
            pList->pItems = (void**)NativeMemory.Realloc(pList->pItems, (nuint)(pList->nCapacity * sizeof(void*)));
        }
        pList->pItems[pList->nSize++] = pItem;
        return pItem;
    }
    public static void Clear(NativeItems* pList)
    {
        for (int n = 0; n < pList->nSize; n++)
        {
            NativeMemory.Free(pList->pItems[n]);
        }
        pList->nSize = 0;
    }
    public static void Delete(NativeItems* pList)
    {
        NativeMemory.Free(pList->pItems);
        NativeMemory.Free(pList);
    }
}
public struct NativePropertyList
{
    internal NativeItems mItems;
}
public struct NativeAttribList
{
    internal NativeItems mItems;
}
public struct NativeComponentList
{
    internal NativeItems mItems;
}

namespace GenericModel
{
    public unsafe struct VGMEcuDoc
    {
        public NativePropertyList* pProperties;
        public NativeAttribList* pAttributes;
        public NativeComponentList* pComponents;
    }
    public struct VGMComponent
    {
        public int nCompType;
        public int nSubType;
    }
    public unsafe struct VGMValue
    {
        public char* szValue;
    }
    public struct VGMProperty
    {
    }
    public struct VGMAttribute
    {
    }
    public struct VGMenumDefinition
    {
    }
    public struct VGMModelMappingLoad
    {
    }

    public static unsafe class Program
    {
        public static VGMEcuDoc* VGMEcuDoc_Create()
        {
            VGMEcuDoc* pDoc = (VGMEcuDoc*)NativeMemory.Alloc((nuint)sizeof(VGMEcuDoc));
            pDoc->pProperties = (NativePropertyList*)NativeMemory.AllocZeroed((nuint)sizeof(NativePropertyList));
            pDoc->pAttributes = (NativeAttribList*)NativeMemory.AllocZeroed((nuint)sizeof(NativeAttribList));
            pDoc->pComponents = (NativeComponentList*)NativeMemory.AllocZeroed((nuint)sizeof(NativeComponentList));
            return pDoc;
        }
        public static void VGMEcuDoc_Destroy(VGMEcuDoc* pDoc)
        {
            PropertyList_functions.PropertyList_clear(pDoc->pProperties);
            PropertyList_functions.PropertyList_delete(pDoc->pProperties);
            AttribList_functions.AttribList_clear(pDoc->pAttributes);
            AttribList_functions.AttribList_delete(pDoc->pAttributes);
            ComponentList_functions.ComponentList_clear(pDoc->pComponents);
            ComponentList_functions.ComponentList_delete(pDoc->pComponents);
        }
        public static void VGMEcuDoc_Delete(VGMEcuDoc* pDoc)
        {
            NativeMemory.Free(pDoc);
        }
        public static NativePropertyList* VGMEcuDoc_GetProperties(VGMEcuDoc* pDoc)
        {
            return pDoc->pProperties;
        }
        public static NativeAttribList* VGMEcuDoc_GetAttributes(VGMEcuDoc* pDoc)
        {
            return pDoc->pAttributes;
        }
        public static NativeComponentList* VGMEcuDoc_GetComponents(VGMEcuDoc* pDoc)
        {
            return pDoc->pComponents;
        }
        public static VGMProperty* VGMEcuDoc_AddProperty(VGMEcuDoc* pDoc)
        {
            return (VGMProperty*)NativeItems.Add(&pDoc->pProperties->mItems, NativeMemory.AllocZeroed((nuint)sizeof(VGMProperty)));
        }
        public static VGMAttribute* VGMEcuDoc_AddAttribute(VGMEcuDoc* pDoc)
        {
            return (VGMAttribute*)NativeItems.Add(&pDoc->pAttributes->mItems, NativeMemory.AllocZeroed((nuint)sizeof(VGMAttribute)));
        }
        public static VGMComponent* VGMEcuDoc_AddComponent(VGMEcuDoc* pDoc, int nCompType, int nSubType)
        {
            VGMComponent* pComp = (VGMComponent*)NativeMemory.Alloc((nuint)sizeof(VGMComponent));
            pComp->nCompType = nCompType;
            pComp->nSubType = nSubType;
            return (VGMComponent*)NativeItems.Add(&pDoc->pComponents->mItems, pComp);
        }
        public static VGMModelMappingLoad* VGMModelMappingLoad_Create()
        {
            return (VGMModelMappingLoad*)NativeMemory.AllocZeroed((nuint)sizeof(VGMModelMappingLoad));
        }
        public static void VGMModelMappingLoad_Delete(VGMModelMappingLoad* pLoad)
        {
            NativeMemory.Free(pLoad);
        }
    }

    public static unsafe class PropertyList_functions
    {
        public static void PropertyList_clear(NativePropertyList* pList)
        {
            NativeItems.Clear(&pList->mItems);
        }
        public static void PropertyList_delete(NativePropertyList* pList)
        {
            NativeItems.Delete(&pList->mItems);
        }
        public static int PropertyList_size(NativePropertyList* pList)
        {
            return pList->mItems.nSize;
        }
        public static VGMProperty* PropertyList_at(NativePropertyList* pList, int nIndex)
        {
            return (VGMProperty*)pList->mItems.pItems[nIndex];
        }
    }
    public static unsafe class AttribList_functions
    {
        public static void AttribList_clear(NativeAttribList* pList)
        {
            NativeItems.Clear(&pList->mItems);
        }
        public static void AttribList_delete(NativeAttribList* pList)
        {
            NativeItems.Delete(&pList->mItems);
        }
        public static int AttribList_size(NativeAttribList* pList)
        {
            return pList->mItems.nSize;
        }
        public static VGMAttribute* AttribList_at(NativeAttribList* pList, int nIndex)
        {
            return (VGMAttribute*)pList->mItems.pItems[nIndex];
        }
    }
    public static unsafe class ComponentList_functions
    {
        public static void ComponentList_clear(NativeComponentList* pList)
        {
            NativeItems.Clear(&pList->mItems);
        }
        public static void ComponentList_delete(NativeComponentList* pList)
        {
            NativeItems.Delete(&pList->mItems);
        }
        public static int ComponentList_size(NativeComponentList* pList)
        {
            return pList->mItems.nSize;
        }
        public static VGMComponent* ComponentList_at(NativeComponentList* pList, int nIndex)
        {
            return (VGMComponent*)pList->mItems.pItems[nIndex];
        }
    }

    public static unsafe class Component_functions
    {
        public static int* VGMComponent_get_nCompType(VGMComponent* pComp)
        {
            return &pComp->nCompType;
        }
        public static int* VGMComponent_get_nSubType(VGMComponent* pComp)
        {
            return &pComp->nSubType;
        }
    }
    public static unsafe class Value_functions
    {
        public static VGMValue* VGMValue_Create(string szValue)
        {
            VGMValue* pValue = (VGMValue*)NativeMemory.Alloc((nuint)sizeof(VGMValue));
            pValue->szValue = (char*)NativeMemory.AllocZeroed((nuint)(szValue.Length + 1), sizeof(char));
            szValue.AsSpan().CopyTo(new Span<char>(pValue->szValue, szValue.Length));
            return pValue;
        }
        public static char** VGMValue_get_szValue(VGMValue* pValue)
        {
            return &pValue->szValue;
        }
    }
}
