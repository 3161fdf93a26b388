/*
 * Builds variable declarations as lines of XML text. Variables.StandardVariables starts a list
 * with four fixed entries, AddBasedOnAttribute appends attribute-based ones, and ToKMW joins them.
 */
using System.Collections.Generic;
using System.Xml;

namespace PuntoExe.Patterns.PXTools.Helper
{
   public static class GlobalConfigGeneral
   {
      public static XmlDocument Settings;
      public static void FromXml(XmlDocument doc)
      {
         Settings = doc;
      }
   }
   public class ObjectVariables
   {
      /// <summary>
      /// Internal so that Variables can add lines directly. The order in which lines are added is
      /// the order of the output.
      /// </summary>
      internal readonly List<string> Lines = new List<string>();
      public void AddBasedOnAttribute(string name, string description, string attribute)
      {
         Lines.Add($"<Variable Name=\"{name}\"><Description>{description}</Description><Properties><Property><Name>idBasedOn</Name><Value>Attribute:{attribute}</Value></Property></Properties></Variable>");
      }
      public string ToKMW()
      {
         // Lines are separated by CRLF with none after the last, and an empty list gives an empty
         // string.
         return string.Join("\r\n", Lines);
      }
   }
   public static class Variables
   {
      public static ObjectVariables StandardVariables()
      {
         ObjectVariables Vars = new ObjectVariables();
         foreach (string Name in new[] { "Pgmname", "Pgmdesc", "Time", "Today" })
         {
            Vars.Lines.Add($"<Variable Name=\"{Name}\" />");
         }
         return Vars;
      }
   }
}
