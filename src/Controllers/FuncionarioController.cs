/*
 * Handles the back-office screens for employee records: searching, creating, viewing, editing and
 * deleting them, plus their dependants, charges, occurrences and uploaded documents. Page actions
 * use AutoMapper to map a view model to the domain entity, call the matching application service
 * and render a view. The AJAX actions return JSON with a status, a title and a message or payload.
 * Each JSON create or update path stamps the acting user from idUserCurrent onto the model or
 * entity it builds, so the audit fields reach the service inside that object. Search and Excel
 * export share the same filter-to-entity mapping and query. Uploaded files are saved to a folder
 * on the server and tracked by a document record whose id is later used to stream them back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoMapper;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.ViewModels.Funcionario;
using CORE.Domain.Entities;
using System.ServiceModel;
using CORE.BackOffice.UI.Models;
using Ninject;

namespace CORE.BackOffice.UI.Controllers
{
    public class FuncionarioController : BaseController
    {
        /// <summary>
        /// Receives six application services and passes all of them to the base constructor; this
        /// class declares no fields of its own.
        /// </summary>
        public FuncionarioController(IUserApplication userApplication,
                                  IProfileApplication ProfileApplication,
                                  IProfileXFormApplication ProfileXFormApplication,
                                  IFuncionarioApplication funcionarioApplication,
                                  IFormApplication FormApplication,
                                  IConfigurationApplication configurationApplication)
                                  : base(userApplication,
                                      ProfileApplication,
                                      ProfileXFormApplication,
                                     funcionarioApplication,
                                      FormApplication,
                                      configurationApplication)
        {
        }

        /// <summary>
        /// Type is never read; the page opens with an empty filter, and results are loaded
        /// afterwards by the POST Index.
        /// </summary>
        [HttpGet]
        public ActionResult Index(string Type)
        {

            return View("Index", new FuncionarioFilterViewModel());
        }

        /// <summary>
        /// Renders the search page with filter values bound from the query string, so a filtered
        /// search page can be reached by a GET URL.
        /// </summary>
        [HttpGet]
        public ActionResult IndexGet(FuncionarioFilterViewModel filterViewModel)
        {

            return View("Index", filterViewModel);
        }

        /// <summary>
        /// Runs the search: the filter view model is mapped onto a Funcionario entity that serves
        /// as the query input, the service returns the matching entities, and these are mapped back
        /// to view models for the list partial.
        /// </summary>
        [HttpPost]
        public PartialViewResult Index(FuncionarioFilterViewModel filterViewModel)
        {
            try
            {
                var filterFuncionario = _funcionarioApplication.Get(Mapper.Map<FuncionarioFilterViewModel, Funcionario>(filterViewModel));

                var funcionarios = Mapper.Map<List<Funcionario>, List<FuncionarioViewModel>>(filterFuncionario);

                // An empty match list renders the shared not-found partial instead of an empty
                // table.
                if (funcionarios.Count > 0)
                {

                    return PartialView("_ListFuncionario", funcionarios);
                }
                else
                {
                    return PartialView("~/Views/Shared/_MessageRegisterNotFound.cshtml");
                }
            }
            catch (Exception ex)
            {
                // Any failure, mapping errors included, replaces the list with the error partial,
                // using the exception message as its model.
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }

        }

        [HttpGet]
        public ActionResult Create()
        {
            // Each selectable field is filled by its list builder with no current id passed in;
            // ExperienciaVencer is not filled here, unlike in Edit.
            var viewModel = new FuncionarioViewModel
            {
                Cargo = DDLCargo(),
                Loja = DDLLoja(),
                Sexo = DDLSexo(),
                CategoriaHabilitacao = DDLCategoriaHabilitacao(),
                EstadoCivil = DDLEstadoCivil(),
                TipoConta = DDLTipoConta(),
                Estado = DDLEstado(),

            };

            return View("~/Views/Funcionario/Create.cshtml", viewModel);
        }

        /// <summary>
        /// Saves a new employee and answers with JSON whose status is Success, Warning or Error; in
        /// every case the client reads the text from result.
        /// </summary>
        [HttpPost]
        public JsonResult Create(FuncionarioViewModel model)
        {
            try
            {
                // Set on the view model before mapping, so the mapper carries the creator id into
                // the entity.
                model.CreateUser = idUserCurrent;
                var funcionario = Mapper.Map<FuncionarioViewModel, Funcionario>(model);

                // Runs after mapping and overrides what the mapper produced: 1 records the current
                // user as acknowledging probation expiry, 3 marks the employee as made permanent
                // and leaves the acknowledging user as mapped, and any other value, for example 0
                // or 2, clears the acknowledging user to null.
                if (model.IdExperienciaVencer == 1)
                {
                    funcionario.UserCienteVencExperiencia = idUserCurrent;
                }
                else if (model.IdExperienciaVencer == 3)
                {
                    funcionario.Efetivado = true;  
                }
                else
                {
                    funcionario.UserCienteVencExperiencia = null;
                }

                _funcionarioApplication.Create(funcionario);

                var status = StatusReturn.Success;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = CrossCutting.Messages.CreateSuccess
                });
            }
            catch (FaultException ex)
            {
                // FaultException is caught before Exception because it derives from it; in the
                // opposite order the general handler would take it, and business messages would be
                // reported as errors.
                var status = StatusReturn.Warning;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = ex.Message
                });
            }
            catch (Exception ex)
            {
                // Any other failure comes back as Error with the raw exception message rather than
                // as an HTTP error status, so the client must check status instead of the response
                // code.
                var status = StatusReturn.Error;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = ex.Message
                });
            }
        }

        [HttpGet]
        public ActionResult Detail(Guid Id)
        {
            // Maps the entity found by id straight to the view model; unlike Edit, no list
            // builders run here.
            var result = Mapper.Map<Funcionario, FuncionarioViewModel>(_funcionarioApplication.GetById(Id));
            return View(result);
        }

        [HttpGet]
        public ActionResult Edit(Guid Id)
        {
            // The entity is mapped first so that each list builder can be given the id currently
            // stored on the model.
            var model = Mapper.Map<Funcionario, FuncionarioViewModel>(_funcionarioApplication.GetById(Id));
            model.Loja = DDLLoja(model.IdLoja);
            model.Cargo = DDLCargo(model.IdCargo);
            model.Sexo = DDLSexo(model.IdSexo);
            model.CategoriaHabilitacao = DDLCategoriaHabilitacao(model.IdCategoriaHabilitacao);
            model.EstadoCivil = DDLEstadoCivil(model.IdEstadoCivil);
            model.TipoConta = DDLTipoConta(model.IdTipoConta);
            model.Estado = DDLEstado(model.IdEstado);
            // ExperienciaVencer is the only list built without a current id.
            model.ExperienciaVencer = DDLExperienciaVencer();
            return View(model);

        }

        /// <summary>
        /// The IdExperienciaVencer rules used in Create are not applied here; whatever the mapper
        /// produces from the posted model is saved.
        /// </summary>
        [HttpPost]
        public JsonResult Edit(FuncionarioViewModel model)
        {
            try
            {
                // Only the modifier is stamped; CreateUser keeps whatever value the form posts
                // back.
                model.UserModified = idUserCurrent;
                var funcionario = Mapper.Map<FuncionarioViewModel, Funcionario>(model);
                _funcionarioApplication.Edit(funcionario);
                var status = StatusReturn.Success;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = CrossCutting.Messages.EditSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = ex.Message
                });
            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = ex.Message
                });
            }

        }

        [HttpPost]
        public ActionResult Delete(Guid Id)
        {

            try
            {
                // Deletes by Guid and replies in the same status, title and result shape as Create
                // and Edit.
                _funcionarioApplication.Delete(Id);
                var status = StatusReturn.Success;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = CrossCutting.Messages.DeleteSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Funcionário",
                    result = ex.Message
                });
            }
        }

        /// <summary>
        /// Creates or updates a dependant in one action: Guid.Empty in IdDependente means a new
        /// row, and any other id means an edit of that row.
        /// </summary>
        [HttpPost]
        public ActionResult IncluirDependente(DependenteViewModel model)
        {
            try
            {
                model.CreateUser = idUserCurrent;
                model.UserModified = idUserCurrent;
                // Mapping happens before the new id is known, so the entity passed to Create still
                // carries Guid.Empty; the id the service returns is written only into the view
                // model.
                var dependente = Mapper.Map<DependenteViewModel, Dependente>(model);

                if (model.IdDependente == Guid.Empty)
                {
                    model.IdDependente = _dependenteApplication.Create(dependente);
                }
                else
                {
                    _dependenteApplication.Edit(dependente);
                }

                // The model, now holding the new or existing id, is echoed back so the client can
                // address the same row in later edits or deletes.
                var result = model;

                var status = StatusReturn.Success;
                // Success puts the model under result and the text under message, while both
                // failure branches put the text under result, so callers must check status before
                // reading result.
                return Json(new
                {
                    result,
                    status = status.ToString(),
                    title = "Dependente",
                    message = CrossCutting.Messages.CreateSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Dependente",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Dependente",
                    result = ex.Message
                });
            }
        }

        [HttpPost]
        public ActionResult IncluirEncargo(EncargoViewModel model)
        {
            try
            {
                model.CreateUser = idUserCurrent;
                model.UserModified = idUserCurrent;
                var encargo = Mapper.Map<EncargoViewModel, Encargo>(model);

                // Uses the same create-or-update rule as dependants, keyed on IdEncargo being
                // Guid.Empty, and the same response shape.
                if (model.IdEncargo == Guid.Empty)
                {
                    model.IdEncargo = _EncargoApplication.Create(encargo);
                }
                else
                {
                    _EncargoApplication.Edit(encargo);
                }

                var result = model;

                var status = StatusReturn.Success;
                return Json(new
                {
                    result,
                    status = status.ToString(),
                    title = "Encargo",
                    message = CrossCutting.Messages.CreateSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Encargo",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Encargo",
                    result = ex.Message
                });
            }
        }

        [HttpPost]
        public ActionResult IncluirOcorrencia(OcorrenciaViewModel model)
        {
            try
            {
                model.CreateUser = idUserCurrent;
                model.UserModified = idUserCurrent;
                var ocorrencia = Mapper.Map<OcorrenciaViewModel, Ocorrencia>(model);

                // Occurrences use an int key, so 0 rather than Guid.Empty marks a new row; for
                // example, IdOcorrencia 0 calls Create and stores the returned id, while 15 calls
                // Edit.
                if (model.IdOcorrencia == 0)
                {
                    model.IdOcorrencia = _OcorrenciaApplication.Create(ocorrencia);
                }
                else
                {
                    _OcorrenciaApplication.Edit(ocorrencia);
                }

                var result = model;

                var status = StatusReturn.Success;
                return Json(new
                {
                    result,
                    status = status.ToString(),
                    title = "Ocorrência",
                    message = CrossCutting.Messages.CreateSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Ocorrência",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Ocorrência",
                    result = ex.Message
                });
            }
        }

        [HttpPost]
        public ActionResult DeleteDependente(Guid Id)
        {

            try
            {
                // Removes one dependant by its Guid; the reply uses the same status, title and
                // result shape as the other deletes.
                _dependenteApplication.Delete(Id);
                var status = StatusReturn.Success;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Dependente",
                    result = CrossCutting.Messages.DeleteSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Dependente",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Dependente",
                    result = ex.Message
                });
            }
        }

        [HttpPost]
        public ActionResult DeleteEncargo(Guid Id)
        {

            try
            {
                // Charges are deleted by Guid, matching the key used by IncluirEncargo.
                _EncargoApplication.Delete(Id);
                var status = StatusReturn.Success;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Encargo",
                    result = CrossCutting.Messages.DeleteSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Encargo",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Encargo",
                    result = ex.Message
                });
            }
        }

        [HttpPost]
        public ActionResult DeleteDocumento(int Id)
        {

            try
            {
                // Documents are keyed by int; only the document record is removed through the
                // service, and no file operation happens in this action.
                _documentoApplication.Delete(Id);
                var status = StatusReturn.Success;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Documento",
                    result = CrossCutting.Messages.DeleteSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Documento",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Documento",
                    result = ex.Message
                });
            }
        }

        [HttpPost]
        public ActionResult DeleteOcorrencia(int Id)
        {

            try
            {
                // Occurrences are also keyed by int here, matching IncluirOcorrencia.
                _OcorrenciaApplication.Delete(Id);
                var status = StatusReturn.Success;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Ocorrência",
                    result = CrossCutting.Messages.DeleteSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Ocorrência",
                    result = ex.Message
                });

            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new
                {
                    status = status.ToString(),
                    title = "Ocorrência",
                    result = ex.Message
                });
            }
        }

        [HttpPost]
        public ActionResult ExportToExcel(FuncionarioFilterViewModel filterViewModel)
        {
            // Builds the spreadsheet as an HTML table: the same filter query as the POST Index
            // feeds a WebForms GridView, which is rendered to a string and written straight to the
            // response.
            var gridView = new GridView();
            var filterFuncionario = _funcionarioApplication.Get(Mapper.Map<FuncionarioFilterViewModel, Funcionario>(filterViewModel));
            var dataGrid = Mapper.Map<List<Funcionario>, List<FuncionarioViewModel>>(filterFuncionario);

            gridView.DataSource = dataGrid;
            // DataBind generates the rows from the list; without it, RenderControl would output no
            // data rows.
            gridView.DataBind();

            // ClearContent drops anything already buffered so only the table is sent; the
            // attachment header with an .xls name and the ms-excel type make the browser offer it
            // as an Excel download.
            Response.ClearContent();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment; filename=MyExcelFile.xls");
            Response.ContentType = "application/ms-excel";
            // An empty Charset keeps the charset parameter out of the Content-Type header.
            Response.Charset = "";

            var sw = new StringWriter();
            var htw = new HtmlTextWriter(sw);

            gridView.RenderControl(htw);
            Response.Output.Write(sw.ToString());
            // Flush sends the buffered table and End stops the request, so the response body is
            // the table alone.
            Response.Flush();
            Response.End();

            return View("Export");
        }

        [HttpPost]
        public ActionResult FileUpload(List<HttpPostedFileBase> files, Guid IdFuncionario)
        {
            try
            {
                var listImagem = new List<DocumentoViewModel>();
               
                int contador = 0;

                // A null list, or one whose entries are all null, counts as no selection and
                // reaches the Warning branch through the FaultException below.
                if (files != null && files.Exists(f => f != null))
                {
                  
                    foreach (var file in files)
                    {

                        // The stored name joins a local timestamp, the employee id, the entry's
                        // position and a 32-character hex GUID; for example, the third entry
                        // posted gets position 2. The name has no extension, so the original name
                        // and content type are kept only in the record.
                        var fileName = string.Format("{0}-{1}-{2}-{3}",DateTime.Now.ToString("yyyyMMddhhmmss"), IdFuncionario, contador, Guid.NewGuid().ToString("N"));
                        // The counter also advances for skipped null or empty entries, so the
                        // position always matches the index in files.
                        contador++;

                        // Zero-length entries are skipped without error; if every entry is empty,
                        // the call still reports success with an empty list.
                        if (file != null && file.ContentLength > 0)
                        {
                            var originalDirectory = Server.MapPath("~/File/Uploads");

                            string pathString = Path.Combine(originalDirectory, fileName);
                            // The upload folder is created on first use if it is missing.
                            bool isExists = System.IO.Directory.Exists(originalDirectory);

                            if (!isExists)
                                System.IO.Directory.CreateDirectory(originalDirectory);


                            // Caminho keeps the absolute server path, which FileDownload later
                            // reads directly; Extensao holds the MIME type, not a file extension.
                            var documento = new Documento
                            {
                                IdFuncionario = IdFuncionario,
                                Caminho = pathString,
                                Extensao = file.ContentType,
                                Nome = Path.GetFileName(file.FileName),
                                CreateUser = idUserCurrent
                            };                           

                            // The record is created before the bytes are written, and its returned
                            // id goes into the response so the client can later download or delete
                            // the file.
                            var iddocumento = _documentoApplication.Create(documento);

                            file.SaveAs(pathString);

                            listImagem.Add(new DocumentoViewModel { IdDocumento = iddocumento, Nome = Path.GetFileName(file.FileName)});
                        }
                    }
                }
                else
                {
                    throw new FaultException("Necessário selecionar ao menos 1 arquivo!");
                }

                var result = listImagem;
                var status = StatusReturn.Success;

                return Json(new
                {
                    result,
                    status = status.ToString(),
                    title = "Funcionário",
                    message = "Documento inserido com sucesso!"
                });

            }
            catch (FaultException ex)
            {
                // Failure branches still send an empty result list, so the response has the same
                // shape as on success.
                var result = new List<DocumentoViewModel>();
                var status = StatusReturn.Warning;
                return Json(new
                {
                    result,
                    status = status.ToString(),
                    title = "Funcionário",
                    message = ex.Message
                });

            }
            catch (Exception ex)
            {
                var result = new List<DocumentoViewModel>();
                var status = StatusReturn.Error;
                return Json(new
                {
                    result,
                    status = status.ToString(),
                    title = "Funcionário",
                    message = ex.Message
                });
            }
        }

        [HttpGet]
        public ActionResult FileDownload(int idDocumento)
        {
            try
            {
                // Id 0 returns null, which MVC turns into an empty response.
                if (idDocumento == 0)
                    return null;

                var doc = _documentoApplication.GetById(idDocumento);

                // The whole file is read into memory from the stored absolute path.
                byte[] fileBytes = System.IO.File.ReadAllBytes(doc.Caminho);

                return File(fileBytes, doc.Extensao, doc.Nome);

            }
            catch (FaultException)
            {
                // Only FaultException is caught; if the file is missing from disk, ReadAllBytes
                // throws an IO exception that is not caught here.
                return null;
            }
        }
    }
}
