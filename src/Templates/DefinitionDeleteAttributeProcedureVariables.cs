/*
 * Renders the Variables part for one pattern instance element as text. RenderCode reads Instance
 * and Element from the property table, so both must be set before it runs. It loads the instance
 * and its model settings into the global configuration, and derives attribute names from that
 * configuration. It then adds variables based on those attributes and on the parent transaction's
 * keys, and writes them between an opening and closing Part tag. The name, language, description
 * and target fields are static, so a setter called on any instance changes the value for every
 * instance.
 */
using System;
using System.IO;
using System.ComponentModel;
using Artech.Architecture.Common.Objects;
using Artech.Helper;
using Artech.Architecture.Common.Services;
using Artech.Architecture.Common.Collections;
using Artech.Genexus.Common.Objects;
using Artech.Genexus.Common.Parts;
using Artech.Genexus.Common.Parts.WWP;
using Artech.Genexus.Common.Parts.SDPanel;
using Artech.Packages.Patterns.Objects;
using Artech.Packages.Patterns;
using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;
using PuntoExe.Patterns.PXOAV.Parts;
using PuntoExe.Patterns.PXTools.Helper;
using DefinitionConfigurations = PuntoExe.Patterns.PXOAV.Helpers.DefinitionConfigurations;
using TemplateExtended = PuntoExe.Patterns.PXOAV.Helpers.TemplateExtended;
using InstanceHelper = PuntoExe.Patterns.PXOAV.Helpers.InstanceHelper;
using OAV = PuntoExe.Patterns.PXOAV.Helpers.OAV;
namespace Artech.TemplateEngine
{
[Serializable]
public class DefinitionDeleteAttributeProcedureVariables : Template, ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface
{
   public DefinitionDeleteAttributeProcedureVariables() 
   {
   }
   public virtual bool IsMainTemplate
   {
      get
      {
         return true;
      }
   }
   /// <summary>
   /// Static and shared, so assigning DirectoryName through one instance also changes it for all
   /// others.
   /// </summary>
   private static string myDirectoryName = @"P:\Patterns\PuntoExe\5.0\for XTilo\DktCompiler\PXOAV\";
   public virtual string DirectoryName
   {
      get
      {
         return myDirectoryName;
      }
      set
      {
         myDirectoryName = value;
      }
   }
   public static string myLanguageString = "C#";
   public virtual string LanguageString
   {
      get
      {
         return myLanguageString;
      }
      set
      {
         myLanguageString = value;
      }
   }
   public static string myDescription = "Selection Web Form";
   public virtual string Description
   {
      get
      {
         return myDescription;
      }
      set
      {
         myDescription = value;
      }
   }
   public static string myTargetLanguage = "GX";
   public virtual string TargetLanguage
   {
      get
      {
         return myTargetLanguage;
      }
      set
      {
         myTargetLanguage = value;
      }
   }
   /// <summary>
   /// Each instance gets its own table, holding the four named entries that the typed properties
   /// below read and write by key.
   /// </summary>
   protected PropertyTable m_Properties = CreatePropertiesTable();
   public virtual PropertyTable PropertiesObject
   {
      get
      {
         return this.m_Properties;
      }
      set
      {
         this.m_Properties = value;
      }
   }
   [Description("")]
   public virtual KBObject Object
   {
      get
      {
         // The key must match a spec name added in CreatePropertiesTable; the stored value is cast
         // on each read.
         return (KBObject)this.m_Properties["Object"];
      }
      set
      {
         this.m_Properties["Object"] = value;
      }
   }
   [Description("")]
   public virtual KBObjectPart Part
   {
      get
      {
         return (KBObjectPart)this.m_Properties["Part"];
      }
      set
      {
         this.m_Properties["Part"] = value;
      }
   }
   [Description("")]
   public virtual PatternInstance Instance
   {
      get
      {
         return (PatternInstance)this.m_Properties["Instance"];
      }
      set
      {
         this.m_Properties["Instance"] = value;
      }
   }
   [Description("")]
   public virtual PatternInstanceElement Element
   {
      get
      {
         return (PatternInstanceElement)this.m_Properties["Element"];
      }
      set
      {
         this.m_Properties["Element"] = value;
      }
   }
   /// <summary>
   /// Replaces the table with a fresh one, so any Object, Part, Instance or Element set earlier is
   /// dropped.
   /// </summary>
   public virtual void CreateEmptyPropertiesTable()
   {
      this.m_Properties = CreatePropertiesTable();
   }
   /// <summary>
   /// Writes only to the given writer and returns nothing; the variable list is rebuilt from the
   /// instance on each call.
   /// </summary>
   public virtual void RenderCode(TextWriter writer)
   {
      Write(writer, "<Part type=\"");
      Write(writer, Artech.Genexus.Common.PartType.Variables);
      Write(writer, "\">\r\n");
      PXOAVInstance OAVInstance = PXOAVInstance.Load(Instance);
      PXOAVSettings Settings = PXOAVSettings.Get(Instance.Model);
      // Both global configurations must be loaded before the name lookups below, because those
      // read GlobalOAVConfig.Config and would otherwise use whatever configuration was loaded
      // last.
      GlobalOAVConfig.FromXml(Settings);
      GlobalConfigGeneral.FromXml(Settings.ToXmlDocument());
      System.Xml.XmlDocument Doc = Instance.PatternPart.ToXmlDocument();
      // Element.InternalPath is used as an XPath query into the pattern part's XML;
      // SelectSingleNode yields null when nothing matches, and that node is passed on as is.
      System.Xml.XmlNode NodeElement = Doc.SelectSingleNode(Element.InternalPath);
      DktOAVParameters Dkt = new DktOAVParameters(OAVInstance, NodeElement);
      ObjectVariables Vars = Variables.StandardVariables();
      Transaction Trn = OAVInstance.Definition.ParentTransaction;
      bool HasClasses = InstanceHelper.HasClasses(OAVInstance.Classes);
      string AttributesPrefix = OAVInstance.Definition.AttributesPrefix;
      // Names are derived in a chain: the suffix comes from the definition's attributes prefix,
      // and the next four names are built from that suffix.
      string AttSuffix = GlobalOAVConfig.Config.Suffix("DefinitionAttributes", AttributesPrefix);
      string DefinitionIdAtt = GlobalOAVConfig.Config.Suffix("DefinitionId", AttSuffix);
      string AttributeIdAtt = GlobalOAVConfig.Config.SystemSubtypeAttribute("OAVAttributeId", AttSuffix);
      string AttributeOrderAtt = GlobalOAVConfig.Config.Suffix("DefinitionOrder", AttSuffix);
      string AttributeCatAtt = GlobalOAVConfig.Config.Suffix("DefinitionCategory", AttSuffix);
      string DefinitionClassAtt = GlobalOAVConfig.Config.Suffix("DefinitionClass", AttSuffix);
      // The identifier variable is based on the definition id attribute when one exists; otherwise
      // it is named OAVAttributeId and based on the configured system attribute.
      if (Dkt.HasDefinitionId) {
         Vars.AddBasedOnAttribute(DefinitionIdAtt, "", DefinitionIdAtt);
      }else {
         Vars.AddBasedOnAttribute("OAVAttributeId", "", GlobalOAVConfig.Config.SystemAttribute("OAVAttributeId"));
      }
      Vars.AddBasedOnAttribute(AttributeOrderAtt, "", AttributeOrderAtt);
      // The class variable is added only when the instance defines classes.
      if (HasClasses) {
         Vars.AddBasedOnAttribute(DefinitionClassAtt, "", DefinitionClassAtt);
      }
      // The transaction key variables join the same collection, so they are serialized together
      // with those added above.
      GlobalOAV.VariablesTrnKeys(Trn, Vars);
      Write(writer, Vars.ToKMW());
      Write(writer, "\r\n");
      Write(writer, "</Part>\r\n\r\n\r\n");
   }
   
   /// <summary>
   /// Each spec name is the key used by the matching property accessor; descriptions and categories
   /// are left empty.
   /// </summary>
   private static PropertyTable CreatePropertiesTable()
   {
      PropertyTable newTable = new PropertyTable();
      PropertySpec spec;
      spec = new PropertySpec("Object", typeof(KBObject), "", "");
      newTable.Properties.Add(spec);
      spec = new PropertySpec("Part", typeof(KBObjectPart), "", "");
      newTable.Properties.Add(spec);
      spec = new PropertySpec("Instance", typeof(PatternInstance), "", "");
      newTable.Properties.Add(spec);
      spec = new PropertySpec("Element", typeof(PatternInstanceElement), "", "");
      newTable.Properties.Add(spec);
      return newTable;
   }
   public virtual void DisposeDomain()
   {
   }

}

}
