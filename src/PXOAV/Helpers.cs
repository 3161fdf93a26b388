/*
 * Helpers for the OAV templates: settings lookups through one shared static config, which FromXml
 * must set before any lookup, a DefinitionId flag read from an element, and variables built from a
 * transaction's keys.
 */
using System.Collections.Generic;
using System.Xml;
using Artech.Genexus.Common.Objects;
using PuntoExe.Patterns.PXTools.Helper;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
   public class GlobalOAVConfig
   {
      public static GlobalOAVConfig Config;
      private XmlDocument Settings;
      public static void FromXml(PXOAVSettings settings)
      {
         Config = new GlobalOAVConfig { Settings = settings.ToXmlDocument() };
      }
      public string Suffix(string key, string prefix)
      {
         return prefix + Value("Suffix", key);
      }
      public string SystemAttribute(string key)
      {
         return Value("SystemAttribute", key);
      }
      public string SystemSubtypeAttribute(string key, string prefix)
      {
         return prefix + SystemAttribute(key);
      }
      private string Value(string kind, string key)
      {
         // If no element matches the kind and key, the cast yields null and GetAttribute throws
         // NullReferenceException. A matching element without a Value attribute gives an empty
         // string.
         return ((XmlElement)Settings.SelectSingleNode($"/Settings/{kind}[@Name='{key}']")).GetAttribute("Value");
      }
   }
   public class DktOAVParameters
   {
      public DktOAVParameters(PXOAVInstance instance, XmlNode element)
      {
         // Only the exact text True sets the flag, so a missing attribute, true or False all leave
         // it false.
         HasDefinitionId = ((XmlElement)element).GetAttribute("DefinitionId") == "True";
      }
      public bool HasDefinitionId { get; }
   }
   public static class InstanceHelper
   {
      public static bool HasClasses(List<string> classes)
      {
         return classes.Count > 0;
      }
   }
   public static class GlobalOAV
   {
      public static void VariablesTrnKeys(Transaction trn, ObjectVariables vars)
      {
         foreach (string Key in trn.KeyAttributes)
         {
            // Each key becomes a variable whose name and attribute are both the key, with an empty
            // description; for example, CustomerId gives a variable CustomerId based on
            // CustomerId.
            vars.AddBasedOnAttribute(Key, "", Key);
         }
      }
   }
   public class DefinitionConfigurations
   {
   }
   public class TemplateExtended
   {
   }
   public class OAV
   {
   }
}
