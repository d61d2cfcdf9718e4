/*
 * Builds FAXModel objects from an XML model list. FindModel looks up a /fax-model-list/model
 * element by its exact name attribute, and GetFAXModel copies that element's attributes into a new
 * FAXModel. GetFAXModel then appends the defaults of every /fax-model-list/areas/area element to
 * the model. Each area's field descriptions come from the area's own field element, or otherwise
 * from the shared /fax-model-list/fields list. Number turns a missing or empty attribute into 0,
 * and Names turns a space-separated attribute into enum values. The inherited document is queried
 * only after FindModel has called Init, and the area loop relies on that order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling
{
    /// <summary>
    /// Reads Conf\FAXModelGroup.xml: the models (ports, dialling and receive modes of each pattern,
    /// DRD ring patterns), the defaults of each region, and the field descriptions all regions share
    /// unless a region gives its own.
    /// </summary>
    internal class FAXModelGroupHandler : BaseHandler
    {
        /// <summary>
        /// Only stores the relative path in the inherited HANDLER_FILENAME; nothing is read at
        /// construction.
        /// </summary>
        public FAXModelGroupHandler()
        {
            HANDLER_FILENAME = "Conf\\FAXModelGroup.xml";
        }

        /// <summary>
        /// The name match is an exact, case-sensitive string comparison, so "ABC" does not find
        /// "abc".
        /// </summary>
        public bool CheckModel(string name)
        {
            return FindModel(name) != null;
        }

        /// <summary>
        /// A new model for each call, since its users change it; null for a model the file lacks.
        /// </summary>
        public FAXModel GetFAXModel(string name)
        {
            // FindModel runs Init before the document is used; the area loop further down depends
            // on that call having happened.
            XmlElement element = FindModel(name);
            if (element == null)
                return null;
            FAXModel model = new FAXModel();
            // Both names start as the requested name, so BasedModelName equals ModelName until a
            // caller changes one of them.
            model.ModelName = model.BasedModelName = name;
            model.NoOfPorts = Number(element, "ports");
            model.CountryCode = element.GetAttribute("countrycode");
            model.HasIFAXSupport = element.GetAttribute("ifax") == "true";
            // Comes from the name alone: "XYZ (J)" gives true and "XYZ" gives false, whatever the
            // attributes say.
            model.IsJapanese = name.Contains("(J)");
            // GetAttribute returns "" for a missing attribute, so a model without line1 gets an
            // empty list rather than null.
            model.LineSettingPattern1 = Names<FAXModel.LineSetting>(element, "line1");
            model.LineSettingPattern2 = Names<FAXModel.LineSetting>(element, "line2");
            model.ReceptionModePattern1 = Names<FAXModel.RXMode>(element, "reception1");
            model.ReceptionModePattern2 = Names<FAXModel.RXMode2>(element, "reception2");
            model.DRDPatternType = Names<FAXModel.DRD_PATTERN_TYPE>(element, "drd");
            model.AreaDefaultValues = new List<AreaDefaultValues>();
            // Every area in the file is added to every model; the model's countrycode is not used
            // to filter them.
            foreach (XmlElement area in document.SelectNodes("/fax-model-list/areas/area"))
                model.AreaDefaultValues.Add(ReadArea(area));
            return model;
        }

        private XmlElement FindModel(string name)
        {
            Init();
            // The first element with the name wins, and later duplicates are never reached.
            foreach (XmlElement element in document.SelectNodes("/fax-model-list/model"))
                if (element.GetAttribute("name") == name)
                    return element;
            return null;
        }

        private AreaDefaultValues ReadArea(XmlElement area)
        {
            AreaDefaultValues values = new AreaDefaultValues();
            values.Area = area.GetAttribute("name");
            values.CountryCode = area.GetAttribute("countrycode");
            values.ReceptionSettingPattern = area.GetAttribute("reception");
            values.LineSettingPattern = area.GetAttribute("line");
            values.AutoDRDPattern = area.GetAttribute("drd");
            // A flag is true only for the exact lowercase text "true"; "True" or "1" read as
            // false.
            values.AllowAutoDRD = area.GetAttribute("autodrd") == "true";
            values.AllowLineSettings = area.GetAttribute("linesettings") == "true";
            values.AllowReceptionSettings = area.GetAttribute("receptionsettings") == "true";
            values.AllowBellRingNormal = area.GetAttribute("ringnormal") == "true";
            values.AllowBellRingTad = area.GetAttribute("ringtad") == "true";
            values.AllowBellRingFaxTel = area.GetAttribute("ringfaxtel") == "true";
            values.AllowDialIn = area.GetAttribute("dialin") == "true";
            values.DialInSetting = area.GetAttribute("dialinsetting") == "true";
            // One FieldDescription instance is shared by both ports, so a change made through
            // Port1FaxName also shows through Port2FaxName.
            values.Port1FaxName = values.Port2FaxName = Field(area, "FaxName");
            values.Port1FaxNameKana = values.Port2FaxNameKana = Field(area, "FaxNameKana");
            values.Port1FaxNumber = values.Port2FaxNumber = Field(area, "FaxNumber");
            values.BellRingAuto = Field(area, "BellRingAuto");
            values.BellRingTAD = Field(area, "BellRingTAD");
            values.BellRingFaxTel = Field(area, "BellRingFaxTel");
            values.RedialFrequency = Field(area, "RedialFrequency");
            values.DialInNumber = Field(area, "DialInNumber");
            values.DialInFaxNumber = Field(area, "DialInFaxNumber");
            return values;
        }

        private FieldDescription Field(XmlElement area, string name)
        {
            // The area's own field wins over the shared one. If neither exists, element is null
            // and the next line throws NullReferenceException.
            XmlElement element = (XmlElement)(area.SelectSingleNode("field[@name='" + name + "']")
                ?? document.SelectSingleNode("/fax-model-list/fields/field[@name='" + name + "']"));
            FieldDescription field = new FieldDescription();
            field.Length = Number(element, "length");
            field.CharacterSet = element.GetAttribute("charset");
            field.Default = element.GetAttribute("default");
            field.Minimum = Number(element, "min");
            field.Maximum = Number(element, "max");
            return field;
        }

        private static int Number(XmlElement element, string attribute)
        {
            string text = element.GetAttribute(attribute);
            // An empty or missing attribute gives 0. Non-numeric text makes int.Parse throw
            // FormatException.
            return text.Length == 0 ? 0 : int.Parse(text);
        }

        private static List<T> Names<T>(XmlElement element, string attribute)
        {
            List<T> list = new List<T>();
            // For example, "Tone Pulse" gives two entries, and extra spaces are skipped. Each word
            // must parse as a member of T, or Enum.Parse throws ArgumentException.
            foreach (string name in element.GetAttribute(attribute).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                list.Add((T)Enum.Parse(typeof(T), name));
            return list;
        }
    }
}
