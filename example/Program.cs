// Fills an ECU document through the GenericModel stand-in from the arguments (TYPE:SUBTYPE adds a
// component, "property" a property, "attribute" an attribute) and prints what the document lists.
using System;
using GenericModelNet;

unsafe
{
    using EcuDoc doc = new EcuDoc();
    foreach (string arg in args)
    {
        if (arg == "property")
        {
            GenericModel.Program.VGMEcuDoc_AddProperty(doc.GetNativeEcuDoc());
        }
        else if (arg == "attribute")
        {
            GenericModel.Program.VGMEcuDoc_AddAttribute(doc.GetNativeEcuDoc());
        }
        else
        {
            string[] parts = arg.Split(':');
            GenericModel.Program.VGMEcuDoc_AddComponent(doc.GetNativeEcuDoc(), int.Parse(parts[0]), int.Parse(parts[1]));
        }
    }
    foreach (Component comp in doc.GetComponents())
    {
        Console.WriteLine($"component: Type {comp.Type}, SubType {comp.SubType}");
    }
    Console.WriteLine($"properties: {doc.GetProperties().Count}");
    Console.WriteLine($"attributes: {doc.GetAttributes().Count}");
}
