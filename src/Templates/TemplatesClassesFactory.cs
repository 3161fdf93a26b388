/*
 * Maps a template name to a new template object through one static method, so the class is never
 * instantiated. Only an exact, case-sensitive match on the single known name yields a template;
 * any other name gives null.
 */
using System;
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
using DefinitionConfigurations=PuntoExe.Patterns.PXOAV.Helpers.DefinitionConfigurations;
using TemplateExtended=PuntoExe.Patterns.PXOAV.Helpers.TemplateExtended;
using InstanceHelper=PuntoExe.Patterns.PXOAV.Helpers.InstanceHelper;
using OAV=PuntoExe.Patterns.PXOAV.Helpers.OAV;

namespace Artech.TemplateEngine
{
[Serializable]
public class TemplatesClassesFactory
{
	private TemplatesClassesFactory(){}
	
   public static Template GetTemplateInstance(string templateName)
   {
      if (templateName == @"DefinitionDeleteAttributeProcedureVariables")
      {
         // A new instance is created on each call, but its static settings are shared with every
         // other instance.
         return  new DefinitionDeleteAttributeProcedureVariables();
      }
      // Callers must handle null for any unrecognized name.
      return null;
   }
}
}
