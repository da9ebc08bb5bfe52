using System;
using System.IO;
using System.Xml;
using Inail.Resources;
using log4net;
using Millennium.Millewin.Contract;

namespace MedicalCertificateExport
{
	internal class CertificateXmlBuilder
	{
		private XmlDocument _document;

		private string _parameter;

		private IMillewin _millewin;

		private ILog _log;

		public CertificateXmlBuilder(string parameter, IMillewin millewin)
		{
			_log = LogManager.GetLogger(typeof(CertificateXmlBuilder));
			_parameter = parameter;
			_millewin = millewin;
		}

		/// <summary>
		/// Entry point. Creates a fresh _document that the other methods build into, so
		/// BuildCertificateElement and CreateRootElement need this call first. Any exception from
		/// building is logged, and null is returned instead of a partial document.
		/// </summary>
		public XmlDocument BuildDocument(CertificatoMedicoType c)
		{
			XmlDocument result;
			try
			{
				_document = new XmlDocument();
				_document.AppendChild(_document.CreateXmlDeclaration(EncodedStrings.Get(-463604822 ^ -463628426), EncodedStrings.Get(unchecked(1232606437 - -485986366) ^ 1718600133), null));
				XmlElement xmlElement = _document.CreateElement(EncodedStrings.Get(1857183377 ^ 1857174117));
				XmlElement xmlElement2 = BuildCertificateElement(c);
				// The certificate element is appended only when it isn't null. An empty
				// certificate element can still be appended here.
				if (xmlElement2 != null)
				{
					xmlElement.AppendChild(xmlElement2);
				}
				_document.AppendChild(xmlElement);
				result = _document;
			}
			catch (Exception innerEx)
			{
				_log.Error(this, innerEx);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Fills a certificate element from the stored template file under the application base
		/// directory. When the file is missing, the empty root element is returned and none of the
		/// fields below are written. Each section is written only when its source object is
		/// present, and each field only when its value is present, so the output may be partial.
		/// The template is loaded again on every call, so field values written into it don't carry
		/// over between certificates.
		/// </summary>
		public XmlElement BuildCertificateElement(CertificatoMedicoType c)
		{
			XmlElement xmlElement = CreateRootElement();
			XmlDocument xmlDocument = new XmlDocument();
			string path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EncodedStrings.Get(2074676022 ^ 2074673748)), EncodedStrings.Get(1364281030 ^ 1364272076));
			if (File.Exists(path))
			{
				xmlDocument.Load(path);
				// Only the three listed certificate types add a type marker. Any other value adds
				// none, and so does a missing type.
				if (c.DatiCertificato != null && c.DatiCertificato.TipoCertificato.HasValue)
				{
					if (c.DatiCertificato.TipoCertificato.Value == PCDType.P)
					{
						XmlNode xmlNode = FindTemplateNode(xmlDocument, EncodedStrings.Get(unchecked(-1270658798 + -1102346555) ^ 1921952493), EncodedStrings.Get(774502303 ^ 774476503), EncodedStrings.Get(-523999847 ^ -524025649), EncodedStrings.Get(1394449985 ^ 1394473763));
						if (xmlNode != null)
						{
							xmlElement.AppendChild(_document.ImportNode(xmlNode, deep: true));
						}
					}
					else if (c.DatiCertificato.TipoCertificato.Value == PCDType.C)
					{
						XmlNode xmlNode2 = FindTemplateNode(xmlDocument, EncodedStrings.Get(unchecked(-1420409910 - 699830649) ^ -2120231061), EncodedStrings.Get(1485660309 << 4 ^ -1999213544), EncodedStrings.Get(-(1553198895) ^ -1553173113), EncodedStrings.Get(2074676022 ^ 2074701382));
						if (xmlNode2 != null)
						{
							xmlElement.AppendChild(_document.ImportNode(xmlNode2, deep: true));
						}
					}
					else if (c.DatiCertificato.TipoCertificato.Value == PCDType.D)
					{
						XmlNode xmlNode9 = FindTemplateNode(xmlDocument, EncodedStrings.Get(1929917413 ^ 1929926367), EncodedStrings.Get(unchecked(852479386 - 1246073115) ^ -393586377), EncodedStrings.Get(268364487 ^ 268341137), EncodedStrings.Get(-411316795 << 3 ^ 1004407716));
						if (xmlNode9 != null)
						{
							xmlElement.AppendChild(_document.ImportNode(xmlNode9, deep: true));
						}
					}
				}
				if (c.Lavoratore != null)
				{
					if (c.Lavoratore.Anagrafica != null)
					{
						if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.Cognome))
						{
							// Surname and first name each go to two template fields, because the
							// form prints them in two places.
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-782383412 ^ -782392472), EncodedStrings.Get(1212349670 ^ 1212324270), c.Lavoratore.Anagrafica.Cognome);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1803886177 ^ 589295485 ^ 1218090168), EncodedStrings.Get(-473632341 ^ -473656291), c.Lavoratore.Anagrafica.Cognome);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.Nome))
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893758941), EncodedStrings.Get(55800305 ^ 55776441), c.Lavoratore.Anagrafica.Nome);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-733429902 ^ -733423068), EncodedStrings.Get(-1039158542 ^ -1039149244), c.Lavoratore.Anagrafica.Nome);
						}
						if (c.Lavoratore.Anagrafica.Sesso.HasValue)
						{
							if (c.Lavoratore.Anagrafica.Sesso == FMType.M)
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-936558946 ^ -936551586), EncodedStrings.Get(-1597635854 >> 1 ^ -798792655), EncodedStrings.Get(-1641710970 ^ -1641734328));
							}
							else if (c.Lavoratore.Anagrafica.Sesso == FMType.F)
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1742403195 >> 3 ^ 217791247), EncodedStrings.Get(unchecked(883714037 + 1357385794) ^ -2053890689), EncodedStrings.Get(unchecked(-1420409910 - 699830649) ^ -2120231035));
							}
						}
						if (c.Lavoratore.Anagrafica.DatiComunali != null)
						{
							if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.NomeComune))
							{
								// A place name given as text wins over the code. Without a name,
								// the ISTAT code is turned into a cadastral code and then into a
								// place name, which takes two lookups.
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-322258949 >> 6 ^ -5026043), EncodedStrings.Get(-(-94779541) ^ 94789085), c.Lavoratore.Anagrafica.DatiComunali.NomeComune);
							}
							else if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
							{
								string value = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT));
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1048771416 ^ 1048747650), EncodedStrings.Get(unchecked(-1995437745 + -598150309) ^ 1701353954), value);
							}
							if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia))
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~384297264 ^ -384273611), EncodedStrings.Get(1725928091 << 5 ^ -604883416), c.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia);
							}
						}
						if (c.Lavoratore.Anagrafica.DataNascita.HasValue)
						{
							// Day and month are padded to two digits, so 5 March is written as
							// "05" and "03". The year is written as it is, for example "2019".
							string text = c.Lavoratore.Anagrafica.DataNascita.Value.Day.ToString();
							if (text.Length < 2)
							{
								text = text.PadLeft(2, '0');
							}
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-322258949 >> 6 ^ -5026615), EncodedStrings.Get(~-1549873128 ^ 1549879983), text);
							string text2 = c.Lavoratore.Anagrafica.DataNascita.Value.Month.ToString();
							if (text2.Length < 2)
							{
								text2 = text2.PadLeft(2, '0');
							}
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1108060452 >> 4 ^ 69262500), EncodedStrings.Get(1108060452 >> 4 ^ 69263322), text2);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(280909777 << 2 ^ 1123629334), EncodedStrings.Get(805721666 ^ 805712650), c.Lavoratore.Anagrafica.DataNascita.Value.Year.ToString());
						}
						if (c.Lavoratore.Anagrafica.DatiComunali != null && !string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.Nazione))
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-1017178933 + 32005969) ^ -985197966), EncodedStrings.Get(1418132786 ^ 1418107002), c.Lavoratore.Anagrafica.DatiComunali.Nazione);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.CodiceFiscale))
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-1549873128 ^ 1549879663), EncodedStrings.Get(-669344986 ^ -669319570), c.Lavoratore.Anagrafica.CodiceFiscale);
						}
					}
					if (c.Lavoratore.DomicilioLavoratore != null)
					{
						if (c.Lavoratore.DomicilioLavoratore.DatiComunali != null)
						{
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune))
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1043052346 ^ -1043059090), EncodedStrings.Get(780205657 ^ 780180241), c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune);
							}
							else if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
							{
								string value2 = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT));
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1857183377 ^ 1857173561), EncodedStrings.Get(-41593588 ^ -41603004), value2);
							}
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia))
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-782383412 ^ -782393344), EncodedStrings.Get(~-754987340 ^ 754996227), c.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia);
							}
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.CAP))
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-271770932 ^ -271746016), EncodedStrings.Get(unchecked(1670643021 - 1017224830) ^ 653409159), c.Lavoratore.DomicilioLavoratore.CAP);
							}
							// The ISTAT code is written as well as the place name, so the raw code
							// shows even when the name came from the NomeComune text.
							if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-594565532 ^ -594558622), EncodedStrings.Get(154493668 ^ 154470316), c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT);
							}
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.ASL))
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1212349670 ^ 1212324804), EncodedStrings.Get(492354812 ^ 492362164), c.Lavoratore.DomicilioLavoratore.ASL);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.Indirizzo))
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1306720000 ^ 1306693690), EncodedStrings.Get(-41593588 ^ -41603004), c.Lavoratore.DomicilioLavoratore.Indirizzo);
						}
						if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.Civico))
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-1050874226 - -889940641) ^ -160940469), EncodedStrings.Get(-938256621 ^ -938266021), c.Lavoratore.DomicilioLavoratore.Civico);
						}
						if (c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico != null)
						{
							RecapitiTelefoniciType recapitoTelefonico = c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico;
							if (recapitoTelefonico.Telefono != null && !string.IsNullOrEmpty(recapitoTelefonico.Telefono.Numero))
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~384297264 ^ -384274105), EncodedStrings.Get(1048771416 ^ 1048747536), recapitoTelefonico.Telefono.Numero);
							}
							if (recapitoTelefonico.Cellulare != null && !string.IsNullOrEmpty(recapitoTelefonico.Cellulare.Numero))
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1889226890 ^ -1889220374), EncodedStrings.Get(unchecked(-858064074 - -1682947652) ^ 824892466), recapitoTelefonico.Cellulare.Numero);
							}
						}
					}
				}
				if (c.Evento != null)
				{
					if (c.Evento.DataEvento.HasValue)
					{
						string text3 = c.Evento.DataEvento.Value.Day.ToString();
						if (text3.Length < 2)
						{
							text3 = text3.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(2074676022 ^ 2074700932), EncodedStrings.Get(-41593588 ^ -41603004), text3);
						string text4 = c.Evento.DataEvento.Value.Month.ToString();
						if (text4.Length < 2)
						{
							text4 = text4.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-41593588 ^ -41602340), EncodedStrings.Get(-2104011912 ^ -2104019408), text4);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(365313561 - -1529376244) ^ 1894697959), EncodedStrings.Get(-1139670830 >> 5 ^ -35588786), c.Evento.DataEvento.Value.Year.ToString());
					}
					if (!string.IsNullOrEmpty(c.Evento.NomeComuneEvento))
					{
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1372788133 ^ -1372814753), EncodedStrings.Get(~-1737872633 ^ 1737863600), c.Evento.NomeComuneEvento);
					}
					else if (c.Evento.DatiComunali != null && !string.IsNullOrEmpty(c.Evento.DatiComunali.CodiceISTAT))
					{
						string value3 = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.Evento.DatiComunali.CodiceISTAT));
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-754987340 ^ 754997583), EncodedStrings.Get(-83919332 ^ -83944620), value3);
					}
					if (c.DatiCertificato != null && !string.IsNullOrEmpty(c.DatiCertificato.Prescrizioni))
					{
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-1447885650 - -568411880) ^ -879483980), EncodedStrings.Get(-1936522538 ^ -1936496800), c.DatiCertificato.Prescrizioni);
					}
					if (!string.IsNullOrEmpty(c.Evento.Accertamenti))
					{
						// Long text is split into 90-character form lines. Whatever is left after
						// the second line goes whole into the third line, with no limit. For
						// example, 200 characters become 90, 90 and 20; 300 characters become 90,
						// 90 and 120.
						if (c.Evento.Accertamenti.Length > 90)
						{
							string text5 = c.Evento.Accertamenti.Substring(0, 90);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(489393072 ^ 489415566), EncodedStrings.Get(-271770932 ^ -271745158), text5);
							string text6 = c.Evento.Accertamenti.Substring(90);
							if (text6.Length > 90)
							{
								string value4 = text6.Substring(90);
								text6 = text6.Substring(0, 90);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1912139394 << 4 ^ -529432642), EncodedStrings.Get(unchecked(1102993668 - 1089378369) ^ 13608309), text6);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-2044635129 ^ 2044645254), EncodedStrings.Get(770794051 << 6 ^ 2086204790), value4);
							}
							else
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-315731588 ^ 315737821), EncodedStrings.Get(~628099460 ^ -628124723), text6);
							}
						}
						else
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(883714037 + 1357385794) ^ -2053894135), EncodedStrings.Get(1418132786 ^ 1418107012), c.Evento.Accertamenti);
						}
					}
					// Only a null check is made here, so an empty job title still writes an empty
					// field.
					if (c.DatoreLavoro != null && c.DatoreLavoro.MansioneAttuale != null)
					{
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1685052817 ^ -1685042447), EncodedStrings.Get(-1773367378 >> 2 ^ -443332957), c.DatoreLavoro.MansioneAttuale);
					}
					if (!string.IsNullOrEmpty(c.Evento.CauseCircostanze))
					{
						if (c.Evento.CauseCircostanze.Length > 90)
						{
							string text7 = c.Evento.CauseCircostanze.Substring(0, 90);
							string text8 = c.Evento.CauseCircostanze.Substring(90);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1338641333 ^ -1338663691), EncodedStrings.Get(1212349670 ^ 1212324270), text7);
							if (text8.Length > 90)
							{
								string value6 = text8.Substring(90);
								text8 = text8.Substring(0, 90);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(194232554 ^ 194226178), EncodedStrings.Get(unchecked(-1050874226 - -889940641) ^ -160940953), text8);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~2052877931 ^ -2052851578), EncodedStrings.Get(-707061277 << 2 ^ 1466696388), value6);
							}
							else
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1936522538 ^ -1936496066), EncodedStrings.Get(unchecked(-1017178933 + 32005969) ^ -985198252), text8);
							}
						}
						else
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-507349959 ^ -507372409), EncodedStrings.Get(-846126529 ^ 1501435119 ^ -1796254824), c.Evento.CauseCircostanze);
						}
					}
					// Only the date and the hour/minute of leaving work are written. Seconds are
					// dropped, so 08:05:59 is written as "08" and "05".
					if (c.Evento.DataAbbandonoLavoro.HasValue)
					{
						string text9 = c.Evento.DataAbbandonoLavoro.Value.Day.ToString();
						if (text9.Length < 2)
						{
							text9 = text9.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-754987340 ^ 754997367), EncodedStrings.Get(-1942960602 ^ -1942969490), text9);
						string text10 = c.Evento.DataAbbandonoLavoro.Value.Month.ToString();
						if (text10.Length < 2)
						{
							text10 = text10.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-514989401 ^ -515011641), EncodedStrings.Get(-1044146672 ^ -1044122792), text10);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1006995921 ^ 1007018065), EncodedStrings.Get(~-1549873128 ^ 1549879983), c.Evento.DataAbbandonoLavoro.Value.Year.ToString());
					}
					if (c.Evento.OraAbbandonoLavoro.HasValue)
					{
						string text11 = c.Evento.OraAbbandonoLavoro.Value.Hour.ToString();
						if (text11.Length < 2)
						{
							text11 = text11.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1364281030 ^ 1364275046), EncodedStrings.Get(805721666 ^ 805712650), text11);
						string text12 = c.Evento.OraAbbandonoLavoro.Value.Minute.ToString();
						if (text12.Length < 2)
						{
							text12 = text12.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-754987340 ^ 754997493), EncodedStrings.Get(1108060452 >> 4 ^ 69263322), text12);
					}
				}
				if (c.DatiCertificato != null)
				{
					if (!string.IsNullOrEmpty(c.DatiCertificato.Diagnosi))
					{
						// This diagnosis block uses a 114-character first line, and all the rest
						// goes to one second field. For example, 150 characters become 114 and 36.
						// The diagnosis is written again further down in 90-character lines for
						// another group.
						if (c.DatiCertificato.Diagnosi.Length > 114)
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(885909984 ^ 885882882), EncodedStrings.Get(489393072 ^ 489418488), c.DatiCertificato.Diagnosi.Substring(0, 114));
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1200479444 ^ 1200469294), EncodedStrings.Get(-83919332 ^ -83944620), c.DatiCertificato.Diagnosi.Substring(114));
						}
						else
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-(-1174253833) ^ 1174264043), EncodedStrings.Get(-372077710 ^ -372052422), c.DatiCertificato.Diagnosi);
						}
					}
					if (c.DatiCertificato.Prognosi != null)
					{
						// Only a normal prognosis writes an end date. A reserved prognosis writes
						// just its start date. Any other prognosis type writes no dates.
						if (c.DatiCertificato.Prognosi is PrognosiNormale)
						{
							PrognosiNormale prognosiNormale = (PrognosiNormale)c.DatiCertificato.Prognosi;
							if (prognosiNormale.DataInizioPrognosi.HasValue)
							{
								string text13 = prognosiNormale.DataInizioPrognosi.Value.Day.ToString();
								if (text13.Length < 2)
								{
									text13 = text13.PadLeft(2, '0');
								}
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~2052877931 ^ -2052850810), EncodedStrings.Get(1914691725 ^ 1914668485), text13);
								string text14 = prognosiNormale.DataInizioPrognosi.Value.Month.ToString();
								if (text14.Length < 2)
								{
									text14 = text14.PadLeft(2, '0');
								}
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1141943399 ^ -1982227155 ^ 842441886), EncodedStrings.Get(2017859746 >> 3 ^ 252225116), text14);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-514989401 ^ -515012455), EncodedStrings.Get(-(-94779541) ^ 94789085), prognosiNormale.DataInizioPrognosi.Value.Year.ToString());
							}
							if (prognosiNormale.DataFinePrognosi.HasValue)
							{
								string text15 = prognosiNormale.DataFinePrognosi.Value.Day.ToString();
								if (text15.Length < 2)
								{
									text15 = text15.PadLeft(2, '0');
								}
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1039158542 ^ -1039148896), EncodedStrings.Get(2074676022 ^ 2074701438), text15);
								string text16 = prognosiNormale.DataFinePrognosi.Value.Month.ToString();
								if (text16.Length < 2)
								{
									text16 = text16.PadLeft(2, '0');
								}
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1773367378 >> 2 ^ -443332221), EncodedStrings.Get(~1248940978 ^ -1248933627), text16);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-1420409910 - 699830649) ^ -2120230869), EncodedStrings.Get(unchecked(852479386 - 1246073115) ^ -393586377), prognosiNormale.DataFinePrognosi.Value.Year.ToString());
							}
						}
						else if (c.DatiCertificato.Prognosi is PrognosiRiservata)
						{
							PrognosiRiservata prognosiRiservata = (PrognosiRiservata)c.DatiCertificato.Prognosi;
							if (prognosiRiservata.DataInizioPrognosi.HasValue)
							{
								string text17 = prognosiRiservata.DataInizioPrognosi.Value.Day.ToString();
								if (text17.Length < 2)
								{
									text17 = text17.PadLeft(2, '0');
								}
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-171776084 ^ -171799106), EncodedStrings.Get(-(1309982154) ^ -1309988994), text17);
								string text18 = prognosiRiservata.DataInizioPrognosi.Value.Month.ToString();
								if (text18.Length < 2)
								{
									text18 = text18.PadLeft(2, '0');
								}
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-1737872633 ^ 1737866962), EncodedStrings.Get(unchecked(-858064074 - -1682947652) ^ 824892466), text18);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-1999382597 + -1085293059) ^ 1210318726), EncodedStrings.Get(-252351208 << 1 ^ -504709256), prognosiRiservata.DataInizioPrognosi.Value.Year.ToString());
							}
						}
					}
					if (!string.IsNullOrEmpty(c.DatiCertificato.NomeComune))
					{
						_millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.DatiCertificato.NomeComune));
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1773367378 >> 2 ^ -443332249), EncodedStrings.Get(2039511868 ^ 871872702 ^ 1248306890), c.DatiCertificato.NomeComune);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(716552189 ^ 716561777), EncodedStrings.Get(-41593588 ^ -41602886), c.DatiCertificato.NomeComune);
					}
					else if (!string.IsNullOrEmpty(c.DatiCertificato.CodiceIstat))
					{
						// With only an ISTAT code, the place name is looked up and written to both
						// place fields.
						string text19 = _millewin.DecodificaComuneDaCatastale(_millewin.DecodificaCatastaleDaIstat(c.DatiCertificato.CodiceIstat));
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-271770932 ^ -271749056), EncodedStrings.Get(~-1549873128 ^ 1549879983), text19);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-720893159 ^ -720871019), EncodedStrings.Get(-523999847 ^ -524025809), text19);
					}
					// The issue date is written to three groups of day, month and year fields,
					// because the form shows it in three places. The padded day and month from the
					// first group are reused.
					if (c.DatiCertificato.DataRilascio_perPDF.HasValue)
					{
						string text20 = c.DatiCertificato.DataRilascio_perPDF.Value.Day.ToString();
						if (text20.Length < 2)
						{
							text20 = text20.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1339350180 ^ 1339340290), EncodedStrings.Get(-1685052817 ^ -1685043417), text20);
						string text21 = c.DatiCertificato.DataRilascio_perPDF.Value.Month.ToString();
						if (text21.Length < 2)
						{
							text21 = text21.PadLeft(2, '0');
						}
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-720893159 ^ -720870949), EncodedStrings.Get(1034238456 ^ 1034247344), text21);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(1670643021 - 1017224830) ^ 653407253), EncodedStrings.Get(-1641710970 ^ -1641734194), c.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~1969481164 ^ -1969459051), EncodedStrings.Get(-1338641333 ^ -1338666499), text20);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-523999847 ^ -524021925), EncodedStrings.Get(-733429902 ^ -733422908), text21);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(554166351 ^ 554140309), EncodedStrings.Get(-1986336090 ^ -1986359536), c.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1034238456 ^ 1034244874), EncodedStrings.Get(-160555150 ^ -160531910), text20);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-720893159 ^ -720871423), EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893758915), text21);
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(417200203 - -608189907) ^ 1025400100), EncodedStrings.Get(1394449985 ^ 1394473737), c.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
					}
					if (!string.IsNullOrEmpty(c.DatiCertificato.EsameObiettivo))
					{
						if (c.DatiCertificato.EsameObiettivo.Length > 90)
						{
							string text22 = c.DatiCertificato.EsameObiettivo.Substring(0, 90);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~327880478 ^ -327902275), EncodedStrings.Get(-1338641333 ^ -1338666499), text22);
							string text23 = c.DatiCertificato.EsameObiettivo.Substring(90);
							if (text23.Length > 90)
							{
								string text24 = text23.Substring(90);
								text23 = text23.Substring(0, 90);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1418132786 ^ 1418106432), EncodedStrings.Get(unchecked(-1925068527 + -1779535263) ^ 590372548), text23);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(774502303 ^ 774478871), EncodedStrings.Get(-279762096 ^ -279752986), text24);
							}
							else
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~141568508 ^ -141574799), EncodedStrings.Get(~2052877931 ^ -2052852702), text23);
							}
						}
						else
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(194232554 ^ 194227126), EncodedStrings.Get(~1969481164 ^ -1969455227), c.DatiCertificato.EsameObiettivo);
						}
					}
					// This is the second write of the diagnosis, split 90/90/rest like the other
					// long texts, into different fields from the 114-character block above.
					if (!string.IsNullOrEmpty(c.DatiCertificato.Diagnosi))
					{
						if (c.DatiCertificato.Diagnosi.Length > 90)
						{
							string text25 = c.DatiCertificato.Diagnosi.Substring(0, 90);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-(1309982154) ^ -1309987884), EncodedStrings.Get(-1889226890 ^ -1889219904), text25);
							string text26 = c.DatiCertificato.Diagnosi.Substring(90);
							if (text26.Length > 90)
							{
								string text27 = text26.Substring(90);
								text26 = text26.Substring(0, 90);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-1120372922 - -61597942) ^ -1058797114), EncodedStrings.Get(-473632341 ^ -473656291), text26);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1364281030 ^ 1364274520), EncodedStrings.Get(-41593588 ^ -41602886), text27);
							}
							else
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-252351208 << 1 ^ -504712246), EncodedStrings.Get(268364487 ^ 268341105), text26);
							}
						}
						else
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~-754987340 ^ 754997417), EncodedStrings.Get(-473632341 ^ -473656291), c.DatiCertificato.Diagnosi);
						}
					}
					// Only S and N add a marker node. When there is no value, neither marker is
					// added.
					if (c.DatiCertificato.InvaliditaRiconosciute.HasValue)
					{
						if (c.DatiCertificato.InvaliditaRiconosciute == SINOType.S)
						{
							XmlNode xmlNode3 = FindTemplateNode(xmlDocument, EncodedStrings.Get(-220567508 ^ -220590826), EncodedStrings.Get(-473632341 ^ -473656291), EncodedStrings.Get(1164591608 >> 2 ^ 291173672), EncodedStrings.Get(-2104011912 ^ -2104018738));
							if (xmlNode3 != null)
							{
								xmlElement.AppendChild(_document.ImportNode(xmlNode3, deep: true));
							}
						}
						else if (c.DatiCertificato.InvaliditaRiconosciute == SINOType.N)
						{
							XmlNode xmlNode4 = FindTemplateNode(xmlDocument, EncodedStrings.Get(-252351208 << 1 ^ -504709366), EncodedStrings.Get(unchecked(-1995437745 + -598150309) ^ 1701353756), EncodedStrings.Get(-171776084 ^ -171801862), EncodedStrings.Get(-1284117364 ^ -1284143272));
							if (xmlNode4 != null)
							{
								xmlElement.AppendChild(_document.ImportNode(xmlNode4, deep: true));
							}
						}
					}
					// The default marker is added only when the prognosis is not reserved and no
					// judicial autopsy is set. Either of those adds its own node in place of the
					// default.
					bool flag = true;
					if (c.DatiCertificato.Prognosi != null && c.DatiCertificato.Prognosi is PrognosiRiservata)
					{
						flag = false;
						XmlNode xmlNode5 = FindTemplateNode(xmlDocument, EncodedStrings.Get(-2104011912 ^ -2104019390), EncodedStrings.Get(55800305 ^ 55776327), EncodedStrings.Get(unchecked(1600949050 + -347393259) ^ 1253563161), EncodedStrings.Get(unchecked(-1447885650 - -568411880) ^ -879484828));
						if (xmlNode5 != null)
						{
							xmlElement.AppendChild(_document.ImportNode(xmlNode5, deep: true));
						}
					}
					if (c.DatiCertificato.AutopsiaGiudiziaria.HasValue && c.DatiCertificato.AutopsiaGiudiziaria == SINOType.S)
					{
						flag = false;
						XmlNode xmlNode6 = FindTemplateNode(xmlDocument, EncodedStrings.Get(-669344986 ^ -669319652), EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893758781), EncodedStrings.Get(unchecked(1670643021 - 1017224830) ^ 653409177), EncodedStrings.Get(-255506898 ^ -255514060));
						if (xmlNode6 != null)
						{
							xmlElement.AppendChild(_document.ImportNode(xmlNode6, deep: true));
						}
					}
					if (flag)
					{
						XmlNode xmlNode7 = FindTemplateNode(xmlDocument, EncodedStrings.Get(500977338 << 3 ^ -287174422), EncodedStrings.Get(unchecked(-1995437745 + -598150309) ^ 1701353756), EncodedStrings.Get(1164591608 >> 2 ^ 291173672), EncodedStrings.Get(unchecked(-270196224 - 1623536779) ^ -1893760677));
						if (xmlNode7 != null)
						{
							xmlElement.AppendChild(_document.ImportNode(xmlNode7, deep: true));
						}
					}
					// Any other kind of Ricovero writes no hospital-stay marker or text.
					if (c.DatiCertificato.Ricovero != null && c.DatiCertificato.Ricovero is StrutturaRicovero)
					{
						StrutturaRicovero strutturaRicovero = (StrutturaRicovero)c.DatiCertificato.Ricovero;
						XmlNode xmlNode8 = FindTemplateNode(xmlDocument, EncodedStrings.Get(770794051 << 6 ^ 2086204922), EncodedStrings.Get(-41593588 ^ -41602886), EncodedStrings.Get(-114681640 ^ -114655858), EncodedStrings.Get(1048771416 ^ 1048745752));
						if (xmlNode8 != null)
						{
							xmlElement.AppendChild(_document.ImportNode(xmlNode8, deep: true));
						}
						string value5 = strutturaRicovero.GetValue();
						// The hospital text is split at 92 characters into two fields. For
						// example, 100 characters become 92 and 8, and there is no third line.
						if (value5.Length > 92)
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(2039511868 ^ 871872702 ^ 1248309206), EncodedStrings.Get(1725928091 << 5 ^ -604883242), value5.Substring(0, 92));
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(1666907515 ^ 1666879757), EncodedStrings.Get(-(1553198895) ^ -1553173145), value5.Substring(92));
						}
						else
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-707061277 << 2 ^ 1466698712), EncodedStrings.Get(-1521813698 ^ -1350891343 ^ 171022905), value5);
						}
					}
					if (c.DatiCertificato.OsservazioniMedico != null)
					{
						// Only a null check is made here, so an empty string takes the short
						// branch and writes an empty field.
						if (c.DatiCertificato.OsservazioniMedico.Length > 90)
						{
							string text28 = c.DatiCertificato.OsservazioniMedico.Substring(0, 90);
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(-1925068527 + -1779535263) ^ 590370798), EncodedStrings.Get(~628099460 ^ -628124723), text28);
							string text29 = c.DatiCertificato.OsservazioniMedico.Substring(90);
							if (text29.Length > 90)
							{
								string text30 = text29.Substring(90);
								text29 = text29.Substring(0, 90);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1685052817 ^ -1685041499), EncodedStrings.Get(1857183377 ^ 1857174311), text29);
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(unchecked(1600949050 + -347393259) ^ 1253561015), EncodedStrings.Get(885909984 ^ 885886038), text30);
							}
							else
							{
								AppendField(xmlDocument, xmlElement, EncodedStrings.Get(577529145 ^ 577505779), EncodedStrings.Get(-1773367378 >> 2 ^ -443333027), text29);
							}
						}
						else
						{
							AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-2088842433 ^ -2088851549), EncodedStrings.Get(716552189 ^ 716558923), c.DatiCertificato.OsservazioniMedico);
						}
					}
				}
				if (c.Medico != null)
				{
					if (!string.IsNullOrEmpty(c.Medico.CodiceFiscale))
					{
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-1942960602 ^ -1942967552), EncodedStrings.Get(-2088842433 ^ -2088849783), c.Medico.CodiceFiscale);
					}
					// Written when either part is present. The separator string always goes
					// between them, so a missing first name still leaves the separator after the
					// surname.
					if (!string.IsNullOrEmpty(c.Medico.Cognome) || !string.IsNullOrEmpty(c.Medico.Nome))
					{
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(-(1553198895) ^ -1553171047), EncodedStrings.Get(-255404228 ^ -255413622), c.Medico.Cognome + EncodedStrings.Get(-1044146672 ^ -1044120684) + c.Medico.Nome);
					}
				}
				if (c.DatoreLavoro != null)
				{
					if (!string.IsNullOrEmpty(c.DatoreLavoro.RagioneSociale))
					{
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(2139797118 >> 5 ^ 66861113), EncodedStrings.Get(1463698225 ^ 1463690873), c.DatoreLavoro.RagioneSociale);
					}
					// The employer address is written only when there is a domicile with a
					// non-empty street. Town and postcode aren't written for the employer.
					if (c.DatoreLavoro.Domicilio != null && !string.IsNullOrEmpty(c.DatoreLavoro.Domicilio.Indirizzo))
					{
						AppendField(xmlDocument, xmlElement, EncodedStrings.Get(~2052877931 ^ -2052850656), EncodedStrings.Get(-1889226890 ^ -1889220034), c.DatoreLavoro.Domicilio.Indirizzo);
					}
				}
			}
			return xmlElement;
		}

		/// <summary>
		/// Copies the value into a template field and appends that copy to the output. The template
		/// node is found by its key attribute plus its group attribute, and every child with the
		/// value tag name gets the text. The template node itself is changed, so a later lookup of
		/// the same key in the same template sees the last value written. If the key is not in the
		/// template, nothing is added and no error is raised.
		/// </summary>
		private void AppendField(XmlDocument template, XmlElement parent, string key, string group, string value)
		{
			XmlNode xmlNode = FindTemplateNode(template, EncodedStrings.Get(-67445454 ^ -67454968), group, EncodedStrings.Get(617545496 ^ 617519694), key);
			if (xmlNode != null)
			{
				if (xmlNode.ChildNodes.Count > 0)
				{
					for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
					{
						if (xmlNode.ChildNodes[i].Name == EncodedStrings.Get(~384297264 ^ -384271593))
						{
							xmlNode.ChildNodes[i].InnerText = value;
						}
					}
				}
				// ImportNode is required because the node belongs to the template document.
				// Appending it straight into _document would throw, since a node can't be moved
				// between documents. The deep import also brings the children that now hold the
				// value.
				parent.AppendChild(_document.ImportNode(xmlNode, deep: true));
			}
		}

		/// <summary>
		/// Returns the first element named tag that has attributeName equal to attributeValue and
		/// also a group attribute equal to group. A candidate that matches the key but sits in
		/// another group is dropped, and the search goes on. Returns null when nothing matches, and
		/// every caller checks for that.
		/// </summary>
		private XmlNode FindTemplateNode(XmlDocument doc, string tag, string group, string attributeName, string attributeValue)
		{
			XmlNode xmlNode = null;
			bool flag = false;
			// GetElementsByTagName searches the whole document at any depth and keeps document
			// order, so when there are duplicates the earliest matching element wins.
			foreach (XmlNode item in doc.GetElementsByTagName(tag))
			{
				if (item.Name == tag)
				{
					foreach (XmlAttribute attribute in item.Attributes)
					{
						if (attribute.Name == attributeName && attribute.Value == attributeValue)
						{
							xmlNode = item;
						}
					}
					if (xmlNode != null)
					{
						foreach (XmlAttribute attribute2 in item.Attributes)
						{
							if (attribute2.Name == EncodedStrings.Get(-473632341 ^ -473654205) && attribute2.Value == group)
							{
								flag = true;
							}
						}
						if (flag)
						{
							break;
						}
						// Resetting here makes a key match in the wrong group count as no match.
						// Without it, a node from another group could be returned by the check
						// below.
						xmlNode = null;
					}
				}
				if (xmlNode != null && flag)
				{
					break;
				}
			}
			return xmlNode;
		}

		/// <summary>
		/// Needs _document to be set, so it depends on BuildDocument having run first.
		/// </summary>
		private XmlElement CreateRootElement()
		{
			return _document.CreateElement(EncodedStrings.Get(unchecked(-1017178933 + 32005969) ^ -985196060));
		}
	}
}
