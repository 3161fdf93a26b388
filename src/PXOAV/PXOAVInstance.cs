/*
 * Reads an OAV pattern instance's XML into a Definition, which holds the parent transaction and
 * the attribute prefix, and into a list of class names. PXOAVSettings wraps the knowledge base's
 * PXOAV settings document.
 */
using System.Collections.Generic;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;

namespace PuntoExe.Patterns.PXOAV
{
   public class PXOAVInstance
   {
      public PXOAVDefinition Definition { get; set; }
      public List<string> Classes { get; } = new List<string>();
      public static PXOAVInstance Load(PatternInstance instance)
      {
         XmlDocument Doc = instance.PatternPart.ToXmlDocument();
         // If the part has no Definition element, this is null and the next GetAttribute call
         // throws.
         XmlElement Definition = (XmlElement)Doc.SelectSingleNode("/Instance/Definition");
         PXOAVInstance Loaded = new PXOAVInstance();
         Loaded.Definition = new PXOAVDefinition
         {
            ParentTransaction = Transaction.Get(instance.Model, Definition.GetAttribute("ParentTransaction")),
            AttributesPrefix = Definition.GetAttribute("AttributesPrefix")
         };
         // Selecting the Name attributes skips any Class that has none and keeps document order,
         // so the classes are listed as written.
         foreach (XmlNode Name in Doc.SelectNodes("/Instance/Classes/Class/@Name"))
         {
            Loaded.Classes.Add(Name.Value);
         }
         return Loaded;
      }
   }
   public class PXOAVDefinition
   {
      public Transaction ParentTransaction { get; set; }
      public string AttributesPrefix { get; set; }
   }
   public class PXOAVSettings
   {
      private XmlDocument Document;
      public static PXOAVSettings Get(KBModel model)
      {
         return new PXOAVSettings { Document = PatternSettings.Get(model, "PXOAV") };
      }
      public XmlDocument ToXmlDocument()
      {
         return Document;
      }
   }
}

namespace PuntoExe.Patterns.PXOAV.Parts
{
}
