/*
 * Loads the knowledge base file given as the first argument, renders the
 * DefinitionDeleteAttributeProcedureVariables template for the pattern instance named by the
 * second argument, and prints the output.
 */
using System;
using Artech.Architecture.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

public class Program
{
   public static void Main(string[] args)
   {
      KBModel Model = new KBModel(args[0]);
      ITemplateInterface Template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("DefinitionDeleteAttributeProcedureVariables");
      Template.PropertiesObject["Instance"] = PatternInstance.Get(Model, args[1]);
      Template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/Instance/Definition" };
      Template.RenderCode(Console.Out);
   }
}
