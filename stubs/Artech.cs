// Stand-in for GeneXus, which loads these templates and is not on these machines:
// its template engine, property tables, and a knowledge base read from one XML file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Helper;

namespace Artech.TemplateEngine
{
   public class Template
   {
      protected void Write(TextWriter writer, object value)
      {
         writer.Write(value);
      }
   }
   public interface ITemplateInterface
   {
      PropertyTable PropertiesObject { get; set; }
      void RenderCode(TextWriter writer);
   }
   public interface ITemplateInfoInterface
   {
   }
   public interface IMainTemplateInterface
   {
   }
}

namespace Artech.Helper
{
   public class PropertySpec
   {
      /// <summary>
      /// This stub keeps none of its four arguments, whereas the library's PropertySpec holds the
      /// name, type, category and description it is given.
      /// </summary>
      public PropertySpec(string name, Type type, string category, string description)
      {
      }
   }
   public class PropertyTable
   {
      private readonly Dictionary<string, object> Values = new Dictionary<string, object>();
      public List<PropertySpec> Properties { get; } = new List<PropertySpec>();
      public object this[string name]
      {
         get
         {
            return Values.GetValueOrDefault(name);
         }
         set
         {
            Values[name] = value;
         }
      }
   }
}

namespace Artech.Architecture.Common.Objects
{
   public class KBModel
   {
      public KBModel(string fileName)
      {
         Document.Load(fileName);
      }
      public XmlDocument Document { get; } = new XmlDocument();
      internal XmlNode Find(string kind, string name)
      {
         return Document.SelectSingleNode($"/KB/{kind}[@Name='{name}']");
      }
   }
   public class KBObject
   {
      public KBModel Model { get; set; }
   }
   public class KBObjectPart
   {
      private readonly XmlNode Node;
      public KBObjectPart(XmlNode node)
      {
         Node = node;
      }
      public XmlDocument ToXmlDocument()
      {
         XmlDocument Doc = new XmlDocument();
         Doc.LoadXml(Node.InnerXml);
         return Doc;
      }
   }
}

namespace Artech.Architecture.Common.Services
{
}

namespace Artech.Architecture.Common.Collections
{
}

namespace Artech.Genexus.Common
{
   public static class PartType
   {
      public static readonly Guid Variables = new Guid("e4c4ade7-53f0-4a56-bdfd-843735b66f47");
   }
}

namespace Artech.Genexus.Common.Objects
{
   public class Transaction : KBObject
   {
      public List<string> KeyAttributes { get; } = new List<string>();
      public static Transaction Get(KBModel model, string name)
      {
         Transaction Trn = new Transaction();
         foreach (XmlNode Key in model.Find("Transaction", name).SelectNodes("Key"))
         {
            Trn.KeyAttributes.Add(Key.InnerText);
         }
         return Trn;
      }
   }
}

namespace Artech.Genexus.Common.Parts
{
}

namespace Artech.Genexus.Common.Parts.WWP
{
}

namespace Artech.Genexus.Common.Parts.SDPanel
{
}

namespace Artech.Packages.Patterns.Objects
{
   public class PatternInstance : KBObject
   {
      public KBObjectPart PatternPart { get; set; }
      public static PatternInstance Get(KBModel model, string name)
      {
         return new PatternInstance { Model = model, PatternPart = new KBObjectPart(model.Find("PatternInstance", name)) };
      }
   }
   public class PatternInstanceElement
   {
      public string InternalPath { get; set; }
   }
}

namespace Artech.Packages.Patterns
{
   public static class PatternSettings
   {
      public static XmlDocument Get(KBModel model, string pattern)
      {
         return new KBObjectPart(model.Find("PatternSettings", pattern)).ToXmlDocument();
      }
   }
}
