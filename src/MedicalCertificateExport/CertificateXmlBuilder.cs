/*
 * Converts a CertificatoMedicoType into an XmlDocument by copying prefilled fragments out of an
 * XML template file and filling in their values. BuildDocument creates the output document in
 * _document, adds a declaration and a root, and calls BuildCertificateElement. That method loads
 * the template from a folder under the application base directory and walks the worker, event,
 * certificate, doctor and employer data. For each value that is present it calls AppendField,
 * which uses FindTemplateNode to locate the template element for a key and group, writes the value
 * into it, and imports a deep copy under the certificate element. Choices such as certificate
 * type, invalidity, prognosis kind, autopsy and hospital stay import whole template nodes instead,
 * and missing municipality names are resolved from ISTAT codes through IMillewin.
 */
using System;
using System.IO;
using System.Xml;
using Inail.Resources;
using log4net;
using Millennium.Millewin.Contract;

namespace MedicalCertificateExport
{
	/// <summary>
	/// Each BuildDocument call replaces _document, so two builds running at the same time on one
	/// instance would share and overwrite the same output document.
	/// </summary>
	internal class CertificateXmlBuilder
	{
		/// <summary>
		/// Output document under construction. BuildDocument sets it, and CreateRootElement,
		/// AppendField and every ImportNode call read it, so it must be assigned before
		/// BuildCertificateElement runs.
		/// </summary>
		private XmlDocument _document;

		private string _parameter;

		/// <summary>
		/// Used only to turn an ISTAT code into a municipality name when the input has no name: the
		/// ISTAT code is first mapped to a cadastral code, then to the name.
		/// </summary>
		private IMillewin _millewin;

		private ILog _log;

		/// <summary>
		/// Builds nothing yet. It only captures the logger and the two constructor arguments;
		/// _document stays null until BuildDocument runs.
		/// </summary>
		public CertificateXmlBuilder(string parameter, IMillewin millewin)
		{
			_log = LogManager.GetLogger(typeof(CertificateXmlBuilder));
			_parameter = parameter;
			_millewin = millewin;
		}

		/// <summary>
		/// Starts a new XmlDocument on every call, so a document returned earlier is a separate
		/// object and is not changed by later builds on the same instance.
		/// </summary>
		public XmlDocument BuildDocument(CertificatoMedicoType c)
		{
			try
			{
				_document = new XmlDocument();
				// The XML declaration goes in as the first child of the document. The root element
				// is appended after it, which keeps the declaration ahead of the root.
				_document.AppendChild(_document.CreateXmlDeclaration(EncodedStrings.Get(-463604822 ^ -463628426), EncodedStrings.Get(unchecked(1232606437 - -485986366) ^ 1718600133), null));
				XmlElement root = _document.CreateElement(EncodedStrings.Get(1857183377 ^ 1857174117));
				// The certificate element is built while the root is still detached. ImportNode
				// and CreateElement only need _document to exist, not the root to be attached to
				// it.
				XmlElement certificateElement = BuildCertificateElement(c);
				if (certificateElement != null)
				{
					root.AppendChild(certificateElement);
				}
				_document.AppendChild(root);
				return _document;
			}
			catch (Exception ex)
			{
				// Any exception is logged and turned into a null result, including template load
				// errors and failures inside the IMillewin lookups. Callers must check for null
				// instead of catching.
				_log.Error(this, ex);
				return null;
			}
		}

		/// <summary>
		/// Precondition: _document must already hold the output document, because CreateRootElement
		/// and every ImportNode use it; BuildDocument sets it. The returned element belongs to
		/// _document but is not attached to it.
		/// </summary>
		public XmlElement BuildCertificateElement(CertificatoMedicoType c)
		{
			XmlElement element = CreateRootElement();
			XmlDocument template = new XmlDocument();
			// The template path is a subfolder of the application base directory plus a file name.
			// The template is reloaded on every call, so edits AppendField makes to template nodes
			// never carry over from one build to the next.
			string templatePath = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EncodedStrings.Get(2074676022 ^ 2074673748)), EncodedStrings.Get(1364281030 ^ 1364272076));
			// If the template file does not exist, no field is written and an element with no
			// children is returned.
			if (File.Exists(templatePath))
			{
				template.Load(templatePath);
				// The certificate type P, C or D selects one whole template node to import. Any
				// other value, a missing type or a null DatiCertificato adds nothing here.
				if (c.DatiCertificato != null && c.DatiCertificato.TipoCertificato.HasValue)
				{
					if (c.DatiCertificato.TipoCertificato.Value == PCDType.P)
					{
						XmlNode pTypeNode = FindTemplateNode(template, EncodedStrings.Get(unchecked(-1270658798 + -1102346555) ^ 1921952493), EncodedStrings.Get(774502303 ^ 774476503), EncodedStrings.Get(-523999847 ^ -524025649), EncodedStrings.Get(1394449985 ^ 1394473763));
						if (pTypeNode != null)
						{
							// ImportNode with deep true copies the template node and its whole
							// subtree into _document. The template node itself stays in the
							// template and is not moved.
							element.AppendChild(_document.ImportNode(pTypeNode, deep: true));
						}
					}
					else if (c.DatiCertificato.TipoCertificato.Value == PCDType.C)
					{
						XmlNode cTypeNode = FindTemplateNode(template, EncodedStrings.Get(unchecked(-1420409910 - 699830649) ^ -2120231061), EncodedStrings.Get(1485660309 << 4 ^ -1999213544), EncodedStrings.Get(-(1553198895) ^ -1553173113), EncodedStrings.Get(2074676022 ^ 2074701382));
						if (cTypeNode != null)
						{
							element.AppendChild(_document.ImportNode(cTypeNode, deep: true));
						}
					}
					else if (c.DatiCertificato.TipoCertificato.Value == PCDType.D)
					{
						XmlNode dTypeNode = FindTemplateNode(template, EncodedStrings.Get(1929917413 ^ 1929926367), EncodedStrings.Get(unchecked(852479386 - 1246073115) ^ -393586377), EncodedStrings.Get(268364487 ^ 268341137), EncodedStrings.Get(-411316795 << 3 ^ 1004407716));
						if (dTypeNode != null)
						{
							element.AppendChild(_document.ImportNode(dTypeNode, deep: true));
						}
					}
				}
				if (c.Lavoratore != null)
				{
					if (c.Lavoratore.Anagrafica != null)
					{
						if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.Cognome))
						{
							// The surname is written into two separate template fields under
							// different keys and groups; the first name below follows the same
							// pattern.
							AppendField(template, element, EncodedStrings.Get(-782383412 ^ -782392472), EncodedStrings.Get(1212349670 ^ 1212324270), c.Lavoratore.Anagrafica.Cognome);
							AppendField(template, element, EncodedStrings.Get(1803886177 ^ 589295485 ^ 1218090168), EncodedStrings.Get(-473632341 ^ -473656291), c.Lavoratore.Anagrafica.Cognome);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.Nome))
						{
							AppendField(template, element, EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893758941), EncodedStrings.Get(55800305 ^ 55776441), c.Lavoratore.Anagrafica.Nome);
							AppendField(template, element, EncodedStrings.Get(-733429902 ^ -733423068), EncodedStrings.Get(-1039158542 ^ -1039149244), c.Lavoratore.Anagrafica.Nome);
						}
						if (c.Lavoratore.Anagrafica.Sesso.HasValue)
						{
							// Sex writes a fixed value chosen by the code, not text taken from the
							// input. M and F each use their own key, and any other value writes
							// nothing.
							if (c.Lavoratore.Anagrafica.Sesso == FMType.M)
							{
								AppendField(template, element, EncodedStrings.Get(-936558946 ^ -936551586), EncodedStrings.Get(-1597635854 >> 1 ^ -798792655), EncodedStrings.Get(-1641710970 ^ -1641734328));
							}
							else if (c.Lavoratore.Anagrafica.Sesso == FMType.F)
							{
								AppendField(template, element, EncodedStrings.Get(1742403195 >> 3 ^ 217791247), EncodedStrings.Get(unchecked(883714037 + 1357385794) ^ -2053890689), EncodedStrings.Get(unchecked(-1420409910 - 699830649) ^ -2120231035));
							}
						}
						if (c.Lavoratore.Anagrafica.DatiComunali != null)
						{
							// For the birthplace, a non-empty municipality name is used as given.
							// Only when the name is empty is the ISTAT code converted through
							// IMillewin, first to a cadastral code and then to a name.
							if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.NomeComune))
							{
								AppendField(template, element, EncodedStrings.Get(-322258949 >> 6 ^ -5026043), EncodedStrings.Get(-(-94779541) ^ 94789085), c.Lavoratore.Anagrafica.DatiComunali.NomeComune);
							}
							else if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
							{
								string birthPlace = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT));
								AppendField(template, element, EncodedStrings.Get(1048771416 ^ 1048747650), EncodedStrings.Get(unchecked(-1995437745 + -598150309) ^ 1701353954), birthPlace);
							}
							// The province abbreviation is written on its own, whichever
							// birthplace branch ran, and even if neither branch ran.
							if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia))
							{
								AppendField(template, element, EncodedStrings.Get(~384297264 ^ -384273611), EncodedStrings.Get(1725928091 << 5 ^ -604883416), c.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia);
							}
						}
						if (c.Lavoratore.Anagrafica.DataNascita.HasValue)
						{
							// Day and month are left-padded to two digits, so day 7 gives "07" and
							// month 3 gives "03". The year is written unpadded with Year.ToString.
							// The same padding is used for every date and time below.
							string birthDay = c.Lavoratore.Anagrafica.DataNascita.Value.Day.ToString();
							if (birthDay.Length < 2)
							{
								birthDay = birthDay.PadLeft(2, '0');
							}
							AppendField(template, element, EncodedStrings.Get(-322258949 >> 6 ^ -5026615), EncodedStrings.Get(~-1549873128 ^ 1549879983), birthDay);
							string birthMonth = c.Lavoratore.Anagrafica.DataNascita.Value.Month.ToString();
							if (birthMonth.Length < 2)
							{
								birthMonth = birthMonth.PadLeft(2, '0');
							}
							AppendField(template, element, EncodedStrings.Get(1108060452 >> 4 ^ 69262500), EncodedStrings.Get(1108060452 >> 4 ^ 69263322), birthMonth);
							AppendField(template, element, EncodedStrings.Get(280909777 << 2 ^ 1123629334), EncodedStrings.Get(805721666 ^ 805712650), c.Lavoratore.Anagrafica.DataNascita.Value.Year.ToString());
						}
						// The nation lives on DatiComunali, so that object is null-checked again
						// here. It may be null even when the rest of Anagrafica is filled in.
						if (c.Lavoratore.Anagrafica.DatiComunali != null && !string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.Nazione))
						{
							AppendField(template, element, EncodedStrings.Get(unchecked(-1017178933 + 32005969) ^ -985197966), EncodedStrings.Get(1418132786 ^ 1418107002), c.Lavoratore.Anagrafica.DatiComunali.Nazione);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.CodiceFiscale))
						{
							AppendField(template, element, EncodedStrings.Get(~-1549873128 ^ 1549879663), EncodedStrings.Get(-669344986 ^ -669319570), c.Lavoratore.Anagrafica.CodiceFiscale);
						}
					}
					if (c.Lavoratore.DomicilioLavoratore != null)
					{
						if (c.Lavoratore.DomicilioLavoratore.DatiComunali != null)
						{
							// The domicile municipality uses the same rule as the birthplace: the
							// given name first, otherwise the ISTAT code decoded through
							// IMillewin.
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune))
							{
								AppendField(template, element, EncodedStrings.Get(-1043052346 ^ -1043059090), EncodedStrings.Get(780205657 ^ 780180241), c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune);
							}
							else if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
							{
								string domicilePlace = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT));
								AppendField(template, element, EncodedStrings.Get(1857183377 ^ 1857173561), EncodedStrings.Get(-41593588 ^ -41603004), domicilePlace);
							}
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia))
							{
								AppendField(template, element, EncodedStrings.Get(-782383412 ^ -782393344), EncodedStrings.Get(~-754987340 ^ 754996227), c.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia);
							}
							// CAP is written only when DatiComunali is present, because this check
							// sits inside that block even though CAP belongs to the domicile
							// itself.
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.CAP))
							{
								AppendField(template, element, EncodedStrings.Get(-271770932 ^ -271746016), EncodedStrings.Get(unchecked(1670643021 - 1017224830) ^ 653409159), c.Lavoratore.DomicilioLavoratore.CAP);
							}
							// The ISTAT code is also written as its own field, besides the
							// municipality name, whichever branch produced the name.
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
							{
								AppendField(template, element, EncodedStrings.Get(-594565532 ^ -594558622), EncodedStrings.Get(154493668 ^ 154470316), c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT);
							}
						}
						// ASL, address and street number sit outside the DatiComunali block, so
						// they are written even when DatiComunali is null.
						if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.ASL))
						{
							AppendField(template, element, EncodedStrings.Get(1212349670 ^ 1212324804), EncodedStrings.Get(492354812 ^ 492362164), c.Lavoratore.DomicilioLavoratore.ASL);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.Indirizzo))
						{
							AppendField(template, element, EncodedStrings.Get(1306720000 ^ 1306693690), EncodedStrings.Get(-41593588 ^ -41603004), c.Lavoratore.DomicilioLavoratore.Indirizzo);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.Civico))
						{
							AppendField(template, element, EncodedStrings.Get(unchecked(-1050874226 - -889940641) ^ -160940469), EncodedStrings.Get(-938256621 ^ -938266021), c.Lavoratore.DomicilioLavoratore.Civico);
						}
						// The landline and mobile numbers are checked separately. Each needs both
						// its own object and a non-empty number.
						if (c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico != null)
						{
							RecapitiTelefoniciType recapitoTelefonico = c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico;
							if (recapitoTelefonico.Telefono != null && !string.IsNullOrEmpty(recapitoTelefonico.Telefono.Numero))
							{
								AppendField(template, element, EncodedStrings.Get(~384297264 ^ -384274105), EncodedStrings.Get(1048771416 ^ 1048747536), recapitoTelefonico.Telefono.Numero);
							}
							if (recapitoTelefonico.Cellulare != null && !string.IsNullOrEmpty(recapitoTelefonico.Cellulare.Numero))
							{
								AppendField(template, element, EncodedStrings.Get(-1889226890 ^ -1889220374), EncodedStrings.Get(unchecked(-858064074 - -1682947652) ^ 824892466), recapitoTelefonico.Cellulare.Numero);
							}
						}
					}
				}
				// Everything in this block, including Prescrizioni and the employer's
				// MansioneAttuale, is written only when Evento is non-null.
				if (c.Evento != null)
				{
					if (c.Evento.DataEvento.HasValue)
					{
						string eventDay = c.Evento.DataEvento.Value.Day.ToString();
						if (eventDay.Length < 2)
						{
							eventDay = eventDay.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(2074676022 ^ 2074700932), EncodedStrings.Get(-41593588 ^ -41603004), eventDay);
						string eventMonth = c.Evento.DataEvento.Value.Month.ToString();
						if (eventMonth.Length < 2)
						{
							eventMonth = eventMonth.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(-41593588 ^ -41602340), EncodedStrings.Get(-2104011912 ^ -2104019408), eventMonth);
						AppendField(template, element, EncodedStrings.Get(unchecked(365313561 - -1529376244) ^ 1894697959), EncodedStrings.Get(-1139670830 >> 5 ^ -35588786), c.Evento.DataEvento.Value.Year.ToString());
					}
					// The event place uses the given municipality name first. Only when that is
					// empty, and DatiComunali holds an ISTAT code, is the name decoded through
					// IMillewin.
					if (!string.IsNullOrEmpty(c.Evento.NomeComuneEvento))
					{
						AppendField(template, element, EncodedStrings.Get(-1372788133 ^ -1372814753), EncodedStrings.Get(~-1737872633 ^ 1737863600), c.Evento.NomeComuneEvento);
					}
					else if (c.Evento.DatiComunali != null && !string.IsNullOrEmpty(c.Evento.DatiComunali.CodiceISTAT))
					{
						string eventPlace = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.Evento.DatiComunali.CodiceISTAT));
						AppendField(template, element, EncodedStrings.Get(~-754987340 ^ 754997583), EncodedStrings.Get(-83919332 ^ -83944620), eventPlace);
					}
					// Prescrizioni comes from DatiCertificato but is written here inside the
					// Evento block, so it is skipped when Evento is null.
					if (c.DatiCertificato != null && !string.IsNullOrEmpty(c.DatiCertificato.Prescrizioni))
					{
						AppendField(template, element, EncodedStrings.Get(unchecked(-1447885650 - -568411880) ^ -879483980), EncodedStrings.Get(-1936522538 ^ -1936496800), c.DatiCertificato.Prescrizioni);
					}
					if (!string.IsNullOrEmpty(c.Evento.Accertamenti))
					{
						// Long text is split into pieces of at most 90 characters across up to
						// three fields. For example, 200 characters become 90, 90 and 20, and 150
						// become 90 and 60. Text of 90 or fewer characters goes to a single field
						// with its own key. The third piece is never cut, so anything past 180
						// characters lands in it whole.
						if (c.Evento.Accertamenti.Length > 90)
						{
							string investigations1 = c.Evento.Accertamenti.Substring(0, 90);
							AppendField(template, element, EncodedStrings.Get(489393072 ^ 489415566), EncodedStrings.Get(-271770932 ^ -271745158), investigations1);
							string investigations2 = c.Evento.Accertamenti.Substring(90);
							if (investigations2.Length > 90)
							{
								// investigations3 has to be taken before investigations2 is
								// shortened, because it is cut from the untruncated remainder.
								string investigations3 = investigations2.Substring(90);
								investigations2 = investigations2.Substring(0, 90);
								AppendField(template, element, EncodedStrings.Get(-1912139394 << 4 ^ -529432642), EncodedStrings.Get(unchecked(1102993668 - 1089378369) ^ 13608309), investigations2);
								AppendField(template, element, EncodedStrings.Get(~-2044635129 ^ 2044645254), EncodedStrings.Get(770794051 << 6 ^ 2086204790), investigations3);
							}
							else
							{
								AppendField(template, element, EncodedStrings.Get(~-315731588 ^ 315737821), EncodedStrings.Get(~628099460 ^ -628124723), investigations2);
							}
						}
						else
						{
							AppendField(template, element, EncodedStrings.Get(unchecked(883714037 + 1357385794) ^ -2053894135), EncodedStrings.Get(1418132786 ^ 1418107012), c.Evento.Accertamenti);
						}
					}
					// MansioneAttuale is tested only for null, not for empty, so an empty string
					// still writes an empty field.
					if (c.DatoreLavoro != null && c.DatoreLavoro.MansioneAttuale != null)
					{
						AppendField(template, element, EncodedStrings.Get(-1685052817 ^ -1685042447), EncodedStrings.Get(-1773367378 >> 2 ^ -443332957), c.DatoreLavoro.MansioneAttuale);
					}
					if (!string.IsNullOrEmpty(c.Evento.CauseCircostanze))
					{
						if (c.Evento.CauseCircostanze.Length > 90)
						{
							// The causes use the same 90-character, three-field split as the
							// investigations. For example, 95 characters give 90 and 5.
							string causes1 = c.Evento.CauseCircostanze.Substring(0, 90);
							string causes2 = c.Evento.CauseCircostanze.Substring(90);
							AppendField(template, element, EncodedStrings.Get(-1338641333 ^ -1338663691), EncodedStrings.Get(1212349670 ^ 1212324270), causes1);
							if (causes2.Length > 90)
							{
								string causes3 = causes2.Substring(90);
								causes2 = causes2.Substring(0, 90);
								AppendField(template, element, EncodedStrings.Get(194232554 ^ 194226178), EncodedStrings.Get(unchecked(-1050874226 - -889940641) ^ -160940953), causes2);
								AppendField(template, element, EncodedStrings.Get(~2052877931 ^ -2052851578), EncodedStrings.Get(-707061277 << 2 ^ 1466696388), causes3);
							}
							else
							{
								AppendField(template, element, EncodedStrings.Get(-1936522538 ^ -1936496066), EncodedStrings.Get(unchecked(-1017178933 + 32005969) ^ -985198252), causes2);
							}
						}
						else
						{
							AppendField(template, element, EncodedStrings.Get(-507349959 ^ -507372409), EncodedStrings.Get(-846126529 ^ 1501435119 ^ -1796254824), c.Evento.CauseCircostanze);
						}
					}
					// The date the worker left work is written as padded day, padded month and
					// unpadded year, like the other dates.
					if (c.Evento.DataAbbandonoLavoro.HasValue)
					{
						string leavingDay = c.Evento.DataAbbandonoLavoro.Value.Day.ToString();
						if (leavingDay.Length < 2)
						{
							leavingDay = leavingDay.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(~-754987340 ^ 754997367), EncodedStrings.Get(-1942960602 ^ -1942969490), leavingDay);
						string leavingMonth = c.Evento.DataAbbandonoLavoro.Value.Month.ToString();
						if (leavingMonth.Length < 2)
						{
							leavingMonth = leavingMonth.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(-514989401 ^ -515011641), EncodedStrings.Get(-1044146672 ^ -1044122792), leavingMonth);
						AppendField(template, element, EncodedStrings.Get(1006995921 ^ 1007018065), EncodedStrings.Get(~-1549873128 ^ 1549879983), c.Evento.DataAbbandonoLavoro.Value.Year.ToString());
					}
					// Only the hour and minute of the leaving time are used, each padded to two
					// digits. For example, 9 hours and 5 minutes give "09" and "05".
					if (c.Evento.OraAbbandonoLavoro.HasValue)
					{
						string leavingHour = c.Evento.OraAbbandonoLavoro.Value.Hour.ToString();
						if (leavingHour.Length < 2)
						{
							leavingHour = leavingHour.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(1364281030 ^ 1364275046), EncodedStrings.Get(805721666 ^ 805712650), leavingHour);
						string leavingMinute = c.Evento.OraAbbandonoLavoro.Value.Minute.ToString();
						if (leavingMinute.Length < 2)
						{
							leavingMinute = leavingMinute.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(~-754987340 ^ 754997493), EncodedStrings.Get(1108060452 >> 4 ^ 69263322), leavingMinute);
					}
				}
				if (c.DatiCertificato != null)
				{
					if (!string.IsNullOrEmpty(c.DatiCertificato.Diagnosi))
					{
						// A diagnosis longer than 114 characters is split once, into the first 114
						// characters and the whole rest. For example, 130 characters give 114 and
						// 16. These fields are separate from the 90-character split of the same
						// text further down.
						if (c.DatiCertificato.Diagnosi.Length > 114)
						{
							AppendField(template, element, EncodedStrings.Get(885909984 ^ 885882882), EncodedStrings.Get(489393072 ^ 489418488), c.DatiCertificato.Diagnosi.Substring(0, 114));
							AppendField(template, element, EncodedStrings.Get(1200479444 ^ 1200469294), EncodedStrings.Get(-83919332 ^ -83944620), c.DatiCertificato.Diagnosi.Substring(114));
						}
						else
						{
							AppendField(template, element, EncodedStrings.Get(-(-1174253833) ^ 1174264043), EncodedStrings.Get(-372077710 ^ -372052422), c.DatiCertificato.Diagnosi);
						}
					}
					if (c.DatiCertificato.Prognosi != null)
					{
						// A normal prognosis writes both its start and end dates. A reserved
						// prognosis writes only its start date here, and later also stops the
						// default node from being added.
						if (c.DatiCertificato.Prognosi is PrognosiNormale)
						{
							PrognosiNormale prognosiNormale = (PrognosiNormale)c.DatiCertificato.Prognosi;
							if (prognosiNormale.DataInizioPrognosi.HasValue)
							{
								string startDay = prognosiNormale.DataInizioPrognosi.Value.Day.ToString();
								if (startDay.Length < 2)
								{
									startDay = startDay.PadLeft(2, '0');
								}
								AppendField(template, element, EncodedStrings.Get(~2052877931 ^ -2052850810), EncodedStrings.Get(1914691725 ^ 1914668485), startDay);
								string startMonth = prognosiNormale.DataInizioPrognosi.Value.Month.ToString();
								if (startMonth.Length < 2)
								{
									startMonth = startMonth.PadLeft(2, '0');
								}
								AppendField(template, element, EncodedStrings.Get(-1141943399 ^ -1982227155 ^ 842441886), EncodedStrings.Get(2017859746 >> 3 ^ 252225116), startMonth);
								AppendField(template, element, EncodedStrings.Get(-514989401 ^ -515012455), EncodedStrings.Get(-(-94779541) ^ 94789085), prognosiNormale.DataInizioPrognosi.Value.Year.ToString());
							}
							if (prognosiNormale.DataFinePrognosi.HasValue)
							{
								string endDay = prognosiNormale.DataFinePrognosi.Value.Day.ToString();
								if (endDay.Length < 2)
								{
									endDay = endDay.PadLeft(2, '0');
								}
								AppendField(template, element, EncodedStrings.Get(-1039158542 ^ -1039148896), EncodedStrings.Get(2074676022 ^ 2074701438), endDay);
								string endMonth = prognosiNormale.DataFinePrognosi.Value.Month.ToString();
								if (endMonth.Length < 2)
								{
									endMonth = endMonth.PadLeft(2, '0');
								}
								AppendField(template, element, EncodedStrings.Get(-1773367378 >> 2 ^ -443332221), EncodedStrings.Get(~1248940978 ^ -1248933627), endMonth);
								AppendField(template, element, EncodedStrings.Get(unchecked(-1420409910 - 699830649) ^ -2120230869), EncodedStrings.Get(unchecked(852479386 - 1246073115) ^ -393586377), prognosiNormale.DataFinePrognosi.Value.Year.ToString());
							}
						}
						else if (c.DatiCertificato.Prognosi is PrognosiRiservata)
						{
							PrognosiRiservata prognosiRiservata = (PrognosiRiservata)c.DatiCertificato.Prognosi;
							if (prognosiRiservata.DataInizioPrognosi.HasValue)
							{
								string reservedStartDay = prognosiRiservata.DataInizioPrognosi.Value.Day.ToString();
								if (reservedStartDay.Length < 2)
								{
									reservedStartDay = reservedStartDay.PadLeft(2, '0');
								}
								AppendField(template, element, EncodedStrings.Get(-171776084 ^ -171799106), EncodedStrings.Get(-(1309982154) ^ -1309988994), reservedStartDay);
								string reservedStartMonth = prognosiRiservata.DataInizioPrognosi.Value.Month.ToString();
								if (reservedStartMonth.Length < 2)
								{
									reservedStartMonth = reservedStartMonth.PadLeft(2, '0');
								}
								AppendField(template, element, EncodedStrings.Get(~-1737872633 ^ 1737866962), EncodedStrings.Get(unchecked(-858064074 - -1682947652) ^ 824892466), reservedStartMonth);
								AppendField(template, element, EncodedStrings.Get(unchecked(-1999382597 + -1085293059) ^ 1210318726), EncodedStrings.Get(-252351208 << 1 ^ -504709256), prognosiRiservata.DataInizioPrognosi.Value.Year.ToString());
							}
						}
					}
					// When NomeComune is set, that text itself fills both certificate-place
					// fields. The ISTAT route below is used only when the name is empty.
					if (!string.IsNullOrEmpty(c.DatiCertificato.NomeComune))
					{
						_millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.DatiCertificato.NomeComune));
						AppendField(template, element, EncodedStrings.Get(-1773367378 >> 2 ^ -443332249), EncodedStrings.Get(2039511868 ^ 871872702 ^ 1248306890), c.DatiCertificato.NomeComune);
						AppendField(template, element, EncodedStrings.Get(716552189 ^ 716561777), EncodedStrings.Get(-41593588 ^ -41602886), c.DatiCertificato.NomeComune);
					}
					else if (!string.IsNullOrEmpty(c.DatiCertificato.CodiceIstat))
					{
						// The decoded municipality name goes into the same two kinds of place
						// field that NomeComune fills above.
						string certificatePlace = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.DatiCertificato.CodiceIstat));
						AppendField(template, element, EncodedStrings.Get(-271770932 ^ -271749056), EncodedStrings.Get(~-1549873128 ^ 1549879983), certificatePlace);
						AppendField(template, element, EncodedStrings.Get(-720893159 ^ -720871019), EncodedStrings.Get(-523999847 ^ -524025809), certificatePlace);
					}
					// The issue date fills three separate sets of day, month and year fields with
					// the same padded values.
					if (c.DatiCertificato.DataRilascio_perPDF.HasValue)
					{
						string issueDay = c.DatiCertificato.DataRilascio_perPDF.Value.Day.ToString();
						if (issueDay.Length < 2)
						{
							issueDay = issueDay.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(1339350180 ^ 1339340290), EncodedStrings.Get(-1685052817 ^ -1685043417), issueDay);
						string issueMonth = c.DatiCertificato.DataRilascio_perPDF.Value.Month.ToString();
						if (issueMonth.Length < 2)
						{
							issueMonth = issueMonth.PadLeft(2, '0');
						}
						AppendField(template, element, EncodedStrings.Get(-720893159 ^ -720870949), EncodedStrings.Get(1034238456 ^ 1034247344), issueMonth);
						AppendField(template, element, EncodedStrings.Get(unchecked(1670643021 - 1017224830) ^ 653407253), EncodedStrings.Get(-1641710970 ^ -1641734194), c.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
						AppendField(template, element, EncodedStrings.Get(~1969481164 ^ -1969459051), EncodedStrings.Get(-1338641333 ^ -1338666499), issueDay);
						AppendField(template, element, EncodedStrings.Get(-523999847 ^ -524021925), EncodedStrings.Get(-733429902 ^ -733422908), issueMonth);
						AppendField(template, element, EncodedStrings.Get(554166351 ^ 554140309), EncodedStrings.Get(-1986336090 ^ -1986359536), c.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
						AppendField(template, element, EncodedStrings.Get(1034238456 ^ 1034244874), EncodedStrings.Get(-160555150 ^ -160531910), issueDay);
						AppendField(template, element, EncodedStrings.Get(-720893159 ^ -720871423), EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893758915), issueMonth);
						AppendField(template, element, EncodedStrings.Get(unchecked(417200203 - -608189907) ^ 1025400100), EncodedStrings.Get(1394449985 ^ 1394473737), c.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
					}
					if (!string.IsNullOrEmpty(c.DatiCertificato.EsameObiettivo))
					{
						// The objective examination uses the same 90-character, three-field split:
						// 181 characters give 90, 90 and 1.
						if (c.DatiCertificato.EsameObiettivo.Length > 90)
						{
							string exam1 = c.DatiCertificato.EsameObiettivo.Substring(0, 90);
							AppendField(template, element, EncodedStrings.Get(~327880478 ^ -327902275), EncodedStrings.Get(-1338641333 ^ -1338666499), exam1);
							string exam2 = c.DatiCertificato.EsameObiettivo.Substring(90);
							if (exam2.Length > 90)
							{
								string exam3 = exam2.Substring(90);
								exam2 = exam2.Substring(0, 90);
								AppendField(template, element, EncodedStrings.Get(1418132786 ^ 1418106432), EncodedStrings.Get(unchecked(-1925068527 + -1779535263) ^ 590372548), exam2);
								AppendField(template, element, EncodedStrings.Get(774502303 ^ 774478871), EncodedStrings.Get(-279762096 ^ -279752986), exam3);
							}
							else
							{
								AppendField(template, element, EncodedStrings.Get(~141568508 ^ -141574799), EncodedStrings.Get(~2052877931 ^ -2052852702), exam2);
							}
						}
						else
						{
							AppendField(template, element, EncodedStrings.Get(194232554 ^ 194227126), EncodedStrings.Get(~1969481164 ^ -1969455227), c.DatiCertificato.EsameObiettivo);
						}
					}
					// The diagnosis is written a second time here with the 90-character,
					// three-field split, under different keys from the 114-character split above.
					if (!string.IsNullOrEmpty(c.DatiCertificato.Diagnosi))
					{
						if (c.DatiCertificato.Diagnosi.Length > 90)
						{
							string diagnosis1 = c.DatiCertificato.Diagnosi.Substring(0, 90);
							AppendField(template, element, EncodedStrings.Get(-(1309982154) ^ -1309987884), EncodedStrings.Get(-1889226890 ^ -1889219904), diagnosis1);
							string diagnosis2 = c.DatiCertificato.Diagnosi.Substring(90);
							if (diagnosis2.Length > 90)
							{
								string diagnosis3 = diagnosis2.Substring(90);
								diagnosis2 = diagnosis2.Substring(0, 90);
								AppendField(template, element, EncodedStrings.Get(unchecked(-1120372922 - -61597942) ^ -1058797114), EncodedStrings.Get(-473632341 ^ -473656291), diagnosis2);
								AppendField(template, element, EncodedStrings.Get(1364281030 ^ 1364274520), EncodedStrings.Get(-41593588 ^ -41602886), diagnosis3);
							}
							else
							{
								AppendField(template, element, EncodedStrings.Get(-252351208 << 1 ^ -504712246), EncodedStrings.Get(268364487 ^ 268341105), diagnosis2);
							}
						}
						else
						{
							AppendField(template, element, EncodedStrings.Get(~-754987340 ^ 754997417), EncodedStrings.Get(-473632341 ^ -473656291), c.DatiCertificato.Diagnosi);
						}
					}
					// Recognised invalidity S or N each imports its own template node. A missing
					// value adds neither.
					if (c.DatiCertificato.InvaliditaRiconosciute.HasValue)
					{
						if (c.DatiCertificato.InvaliditaRiconosciute == SINOType.S)
						{
							XmlNode invalidityYesNode = FindTemplateNode(template, EncodedStrings.Get(-220567508 ^ -220590826), EncodedStrings.Get(-473632341 ^ -473656291), EncodedStrings.Get(1164591608 >> 2 ^ 291173672), EncodedStrings.Get(-2104011912 ^ -2104018738));
							if (invalidityYesNode != null)
							{
								element.AppendChild(_document.ImportNode(invalidityYesNode, deep: true));
							}
						}
						else if (c.DatiCertificato.InvaliditaRiconosciute == SINOType.N)
						{
							XmlNode invalidityNoNode = FindTemplateNode(template, EncodedStrings.Get(-252351208 << 1 ^ -504709366), EncodedStrings.Get(unchecked(-1995437745 + -598150309) ^ 1701353756), EncodedStrings.Get(-171776084 ^ -171801862), EncodedStrings.Get(-1284117364 ^ -1284143272));
							if (invalidityNoNode != null)
							{
								element.AppendChild(_document.ImportNode(invalidityNoNode, deep: true));
							}
						}
					}
					// addDefaultNode records whether a special outcome node was added. A reserved
					// prognosis and a judicial autopsy marked S each clear it, and if both hold,
					// both nodes are added. The default node is imported only when neither holds.
					bool addDefaultNode = true;
					if (c.DatiCertificato.Prognosi != null && c.DatiCertificato.Prognosi is PrognosiRiservata)
					{
						addDefaultNode = false;
						XmlNode reservedNode = FindTemplateNode(template, EncodedStrings.Get(-2104011912 ^ -2104019390), EncodedStrings.Get(55800305 ^ 55776327), EncodedStrings.Get(unchecked(1600949050 + -347393259) ^ 1253563161), EncodedStrings.Get(unchecked(-1447885650 - -568411880) ^ -879484828));
						if (reservedNode != null)
						{
							element.AppendChild(_document.ImportNode(reservedNode, deep: true));
						}
					}
					if (c.DatiCertificato.AutopsiaGiudiziaria.HasValue && c.DatiCertificato.AutopsiaGiudiziaria == SINOType.S)
					{
						addDefaultNode = false;
						XmlNode autopsyNode = FindTemplateNode(template, EncodedStrings.Get(-669344986 ^ -669319652), EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893758781), EncodedStrings.Get(unchecked(1670643021 - 1017224830) ^ 653409177), EncodedStrings.Get(-255506898 ^ -255514060));
						if (autopsyNode != null)
						{
							element.AppendChild(_document.ImportNode(autopsyNode, deep: true));
						}
					}
					if (addDefaultNode)
					{
						XmlNode defaultNode = FindTemplateNode(template, EncodedStrings.Get(500977338 << 3 ^ -287174422), EncodedStrings.Get(unchecked(-1995437745 + -598150309) ^ 1701353756), EncodedStrings.Get(1164591608 >> 2 ^ 291173672), EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893760677));
						if (defaultNode != null)
						{
							element.AppendChild(_document.ImportNode(defaultNode, deep: true));
						}
					}
					// Only a StrutturaRicovero stay adds the hospital node and text. Any other
					// Ricovero type adds nothing here.
					if (c.DatiCertificato.Ricovero != null && c.DatiCertificato.Ricovero is StrutturaRicovero)
					{
						StrutturaRicovero strutturaRicovero = (StrutturaRicovero)c.DatiCertificato.Ricovero;
						XmlNode hospitalNode = FindTemplateNode(template, EncodedStrings.Get(770794051 << 6 ^ 2086204922), EncodedStrings.Get(-41593588 ^ -41602886), EncodedStrings.Get(-114681640 ^ -114655858), EncodedStrings.Get(1048771416 ^ 1048745752));
						if (hospitalNode != null)
						{
							element.AppendChild(_document.ImportNode(hospitalNode, deep: true));
						}
						// The hospital text from GetValue is split at 92 characters into two
						// fields, with no limit on the second. For example, 100 characters give 92
						// and 8, and 92 or fewer go to a single field.
						string hospitalText = strutturaRicovero.GetValue();
						if (hospitalText.Length > 92)
						{
							AppendField(template, element, EncodedStrings.Get(2039511868 ^ 871872702 ^ 1248309206), EncodedStrings.Get(1725928091 << 5 ^ -604883242), hospitalText.Substring(0, 92));
							AppendField(template, element, EncodedStrings.Get(1666907515 ^ 1666879757), EncodedStrings.Get(-(1553198895) ^ -1553173145), hospitalText.Substring(92));
						}
						else
						{
							AppendField(template, element, EncodedStrings.Get(-707061277 << 2 ^ 1466698712), EncodedStrings.Get(-1521813698 ^ -1350891343 ^ 171022905), hospitalText);
						}
					}
					// OsservazioniMedico is tested only for null, so an empty string takes the
					// single-field branch and writes an empty value. Longer text uses the
					// 90-character, three-field split.
					if (c.DatiCertificato.OsservazioniMedico != null)
					{
						if (c.DatiCertificato.OsservazioniMedico.Length > 90)
						{
							string observations1 = c.DatiCertificato.OsservazioniMedico.Substring(0, 90);
							AppendField(template, element, EncodedStrings.Get(unchecked(-1925068527 + -1779535263) ^ 590370798), EncodedStrings.Get(~628099460 ^ -628124723), observations1);
							string observations2 = c.DatiCertificato.OsservazioniMedico.Substring(90);
							if (observations2.Length > 90)
							{
								string observations3 = observations2.Substring(90);
								observations2 = observations2.Substring(0, 90);
								AppendField(template, element, EncodedStrings.Get(-1685052817 ^ -1685041499), EncodedStrings.Get(1857183377 ^ 1857174311), observations2);
								AppendField(template, element, EncodedStrings.Get(unchecked(1600949050 + -347393259) ^ 1253561015), EncodedStrings.Get(885909984 ^ 885886038), observations3);
							}
							else
							{
								AppendField(template, element, EncodedStrings.Get(577529145 ^ 577505779), EncodedStrings.Get(-1773367378 >> 2 ^ -443333027), observations2);
							}
						}
						else
						{
							AppendField(template, element, EncodedStrings.Get(-2088842433 ^ -2088851549), EncodedStrings.Get(716552189 ^ 716558923), c.DatiCertificato.OsservazioniMedico);
						}
					}
				}
				if (c.Medico != null)
				{
					if (!string.IsNullOrEmpty(c.Medico.CodiceFiscale))
					{
						AppendField(template, element, EncodedStrings.Get(-1942960602 ^ -1942967552), EncodedStrings.Get(-2088842433 ^ -2088849783), c.Medico.CodiceFiscale);
					}
					// The doctor's name is written as surname, separator, first name. C#
					// concatenation treats a null part as empty, so when only the surname is
					// present the result ends with the separator.
					if (!string.IsNullOrEmpty(c.Medico.Cognome) || !string.IsNullOrEmpty(c.Medico.Nome))
					{
						AppendField(template, element, EncodedStrings.Get(-(1553198895) ^ -1553171047), EncodedStrings.Get(-255404228 ^ -255413622), c.Medico.Cognome + EncodedStrings.Get(-1044146672 ^ -1044120684) + c.Medico.Nome);
					}
				}
				if (c.DatoreLavoro != null)
				{
					if (!string.IsNullOrEmpty(c.DatoreLavoro.RagioneSociale))
					{
						AppendField(template, element, EncodedStrings.Get(2139797118 >> 5 ^ 66861113), EncodedStrings.Get(1463698225 ^ 1463690873), c.DatoreLavoro.RagioneSociale);
					}
					// The employer's address is written only when Domicilio exists and its
					// Indirizzo is non-empty. The company name is checked separately.
					if (c.DatoreLavoro.Domicilio != null && !string.IsNullOrEmpty(c.DatoreLavoro.Domicilio.Indirizzo))
					{
						AppendField(template, element, EncodedStrings.Get(~2052877931 ^ -2052850656), EncodedStrings.Get(-1889226890 ^ -1889220034), c.DatoreLavoro.Domicilio.Indirizzo);
					}
				}
			}
			// The element is returned detached. BuildDocument attaches it under the root, and
			// direct callers must attach it themselves.
			return element;
		}

		/// <summary>
		/// Finds the template field for key and group and sets the text of each direct child that
		/// has the expected name; every such child gets the same value. It then appends a deep copy
		/// to parent. If no template node matches, nothing is appended and the value is dropped
		/// without error.
		/// </summary>
		private void AppendField(XmlDocument template, XmlElement parent, string key, string group, string value)
		{
			XmlNode fieldNode = FindTemplateNode(template, EncodedStrings.Get(-67445454 ^ -67454968), group, EncodedStrings.Get(617545496 ^ 617519694), key);
			if (fieldNode != null)
			{
				// The value is written into the template node itself before it is copied. Because
				// ImportNode makes a separate copy, copies appended earlier keep their own text
				// even if the same template node is filled again later.
				if (fieldNode.ChildNodes.Count > 0)
				{
					for (int i = 0; i < fieldNode.ChildNodes.Count; i++)
					{
						if (fieldNode.ChildNodes[i].Name == EncodedStrings.Get(~384297264 ^ -384271593))
						{
							fieldNode.ChildNodes[i].InnerText = value;
						}
					}
				}
				parent.AppendChild(_document.ImportNode(fieldNode, deep: true));
			}
		}

		/// <summary>
		/// Returns the first element named tag that has an attribute attributeName equal to
		/// attributeValue and a group attribute equal to group. Returns null when no element
		/// matches both.
		/// </summary>
		private XmlNode FindTemplateNode(XmlDocument doc, string tag, string group, string attributeName, string attributeValue)
		{
			XmlNode match = null;
			bool found = false;
			foreach (XmlNode candidate in doc.GetElementsByTagName(tag))
			{
				if (candidate.Name == tag)
				{
					// Every attribute of the candidate is scanned, so it counts as a key match if
					// any attribute has the wanted name and value.
					foreach (XmlAttribute keyAttribute in candidate.Attributes)
					{
						if (keyAttribute.Name == attributeName && keyAttribute.Value == attributeValue)
						{
							match = candidate;
						}
					}
					// The group attribute is checked only after a key match. A candidate whose key
					// matches but whose group does not is dropped.
					if (match != null)
					{
						foreach (XmlAttribute groupAttribute in candidate.Attributes)
						{
							if (groupAttribute.Name == EncodedStrings.Get(-473632341 ^ -473654205) && groupAttribute.Value == group)
							{
								found = true;
							}
						}
						if (found)
						{
							break;
						}
						// Clearing match lets the search continue, so a later element with the
						// same key but the right group can still be found.
						match = null;
					}
				}
				if (match != null && found)
				{
					break;
				}
			}
			return match;
		}

		/// <summary>
		/// Creates the certificate element in _document. If _document has not been set this throws
		/// a NullReferenceException, which is why BuildDocument assigns it first.
		/// </summary>
		private XmlElement CreateRootElement()
		{
			return _document.CreateElement(EncodedStrings.Get(unchecked(-1017178933 + 32005969) ^ -985196060));
		}
	}
}
