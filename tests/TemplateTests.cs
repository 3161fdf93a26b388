/*
 * Checks that the template factory returns the variables template by name, and that rendering it
 * for the CustomerOAV instance yields the expected variables part, both with and without a
 * DefinitionId and a class. Render reloads kb.xml for each test and applies that test's edit
 * before the instance is read.
 */
using System;
using System.IO;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Xunit;

public class TemplateTests
{
   [Fact]
   public void FactoryHandsOutTemplateByName()
   {
      Assert.IsType<DefinitionDeleteAttributeProcedureVariables>(TemplatesClassesFactory.GetTemplateInstance("DefinitionDeleteAttributeProcedureVariables"));
      // A name the factory does not know gives null rather than an exception.
      Assert.Null(TemplatesClassesFactory.GetTemplateInstance("DefinitionDeleteAttributeProcedure"));
   }

   [Fact]
   public void RendersVariablesWithDefinitionIdAndClass()
   {
      // Expected order: the part opened with the variables part type GUID, then the four standard
      // variables, the three CusDef variables, CustomerId and CustomerBranchId, and finally the
      // closing tag followed by three CRLFs.
      Assert.Equal("<Part type=\"e4c4ade7-53f0-4a56-bdfd-843735b66f47\">\r\n"
         + "<Variable Name=\"Pgmname\" />\r\n<Variable Name=\"Pgmdesc\" />\r\n<Variable Name=\"Time\" />\r\n<Variable Name=\"Today\" />\r\n"
         + BasedOn("CusDefId", "CusDefId") + BasedOn("CusDefOrder", "CusDefOrder") + BasedOn("CusDefClass", "CusDefClass")
         + BasedOn("CustomerId", "CustomerId") + BasedOn("CustomerBranchId", "CustomerBranchId") + "</Part>\r\n\r\n\r\n", Render(Doc => { }));
   }

   [Fact]
   public void RendersOAVAttributeIdWithoutDefinitionIdOrClass()
   {
      string Code = Render(Doc =>
      {
         // With DefinitionId set to False and the first Class element in the document removed,
         // OAVAttributeId based on OAVAttId takes the place of CusDefId, and no class variable is
         // written.
         Doc.SelectSingleNode("//Definition/@DefinitionId").Value = "False";
         XmlNode Class = Doc.SelectSingleNode("//Class");
         Class.ParentNode.RemoveChild(Class);
      });
      Assert.Contains(BasedOn("OAVAttributeId", "OAVAttId") + BasedOn("CusDefOrder", "CusDefOrder") + BasedOn("CustomerId", "CustomerId"), Code);
      Assert.DoesNotContain("CusDefId", Code);
      Assert.DoesNotContain("CusDefClass", Code);
   }

   private static string BasedOn(string name, string attribute)
   {
      return $"<Variable Name=\"{name}\"><Description></Description><Properties><Property><Name>idBasedOn</Name><Value>Attribute:{attribute}</Value></Property></Properties></Variable>\r\n";
   }

   private static string Render(Action<XmlDocument> change)
   {
      KBModel Model = new KBModel("kb.xml");
      change(Model.Document);
      ITemplateInterface Template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("DefinitionDeleteAttributeProcedureVariables");
      Template.PropertiesObject["Instance"] = PatternInstance.Get(Model, "CustomerOAV");
      Template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/Instance/Definition" };
      StringWriter Writer = new StringWriter();
      Template.RenderCode(Writer);
      return Writer.ToString();
   }
}
