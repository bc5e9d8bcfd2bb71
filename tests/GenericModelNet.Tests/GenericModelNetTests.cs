using System.Linq;
using System.Reflection;
using GenericModelNet;
using Xunit;

public unsafe class GenericModelNetTests
{
    [Fact]
    public void EcuDocHandsOutItsNativeDocumentUntilDisposedOnceOrTwice()
    {
        EcuDoc doc = new EcuDoc();
        Assert.True(doc.GetNativeEcuDoc() != null);
        doc.Dispose();
        Assert.True(doc.GetNativeEcuDoc() == null);
        doc.Dispose();
    }

    [Fact]
    public void MappingLoadIsCreatedAndDeletedOnceWhenDisposedTwice()
    {
        GenModelMappingLoad load = new GenModelMappingLoad();
        // The private mpNative field is read by reflection, and Pointer.Unbox turns the boxed
        // pointer back into void* for the null checks.
        FieldInfo field = typeof(GenModelMappingLoad).GetField("mpNative", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.True(Pointer.Unbox(field.GetValue(load)) != null);
        load.Dispose();
        Assert.True(Pointer.Unbox(field.GetValue(load)) == null);
        load.Dispose();
    }

    [Fact]
    public void ComponentsAreListedInOrderWithTypeAndSubType()
    {
        using EcuDoc doc = new EcuDoc();
        Assert.Empty(doc.GetComponents());
        // Components are added straight into the native document after the wrapper exists, and
        // GetComponents must list them in insertion order: (3, 7) first, then (12, 0).
        GenericModel.Program.VGMEcuDoc_AddComponent(doc.GetNativeEcuDoc(), 3, 7);
        GenericModel.Program.VGMEcuDoc_AddComponent(doc.GetNativeEcuDoc(), 12, 0);
        Assert.Equal(new[] { (3, 7), (12, 0) }, doc.GetComponents().Select(c => ((int)c.Type, (int)c.SubType)));
    }

    [Fact]
    public void PropertiesAndAttributesAreListedAsTheDocumentHasThemAtEachCall()
    {
        using EcuDoc doc = new EcuDoc();
        GenericModel.Program.VGMEcuDoc_AddProperty(doc.GetNativeEcuDoc());
        GenericModel.Program.VGMEcuDoc_AddAttribute(doc.GetNativeEcuDoc());
        Assert.Single(doc.GetProperties());
        Assert.Single(doc.GetAttributes());
        // Both counts are read again after a second add, so each GetProperties and GetAttributes
        // call must reflect the document's current contents rather than an earlier result.
        GenericModel.Program.VGMEcuDoc_AddProperty(doc.GetNativeEcuDoc());
        GenericModel.Program.VGMEcuDoc_AddAttribute(doc.GetNativeEcuDoc());
        Assert.Equal(2, doc.GetProperties().Count);
        Assert.Equal(2, doc.GetAttributes().Count);
    }

    [Fact]
    public void StringValueGivesItsNativeTextAndPlainValueGivesNone()
    {
        GenericModel.VGMValue* pValue = GenericModel.Value_functions.VGMValue_Create("ECU 1");
        Assert.Equal("ECU 1", new StringValue(pValue).GetValueAsString());
        // The same native value read through the plain Value gives an empty string, while
        // StringValue returns its text.
        Assert.Equal("", new Value(pValue).GetValueAsString());
    }
}
