/*
 * Base for MVC controllers. It holds the application services and builds the SelectLists behind
 * the drop-downs of FuncionarioViewModel. Six services arrive through the constructor. Six more
 * are public properties that Ninject sets after construction, so they are still null inside
 * constructors. Cargo and Loja lists are read from the database on every call. The other lists are
 * fixed names numbered from 1 by FixedList, and those numbers are what the int Id fields hold.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using CORE.Application.Interfaces;
using Ninject;

namespace CORE.BackOffice.UI.Controllers
{
    public abstract class BaseController : Controller
    {
        /// <summary>
        /// These are set once by the constructor and are read-only afterwards; derived controllers
        /// use them directly.
        /// </summary>
        protected readonly IUserApplication _userApplication;
        protected readonly IProfileApplication _profileApplication;
        protected readonly IProfileXFormApplication _profileXFormApplication;
        protected readonly IFuncionarioApplication _funcionarioApplication;
        protected readonly IFormApplication _formApplication;
        protected readonly IConfigurationApplication _configurationApplication;

        /// <summary>
        /// Ninject's [Inject] needs public settable properties. Each of these is filled only after
        /// the constructor has returned.
        /// </summary>
        [Inject]
        public IDependenteApplication _dependenteApplication { get; set; }

        [Inject]
        public IEncargoApplication _EncargoApplication { get; set; }

        [Inject]
        public IOcorrenciaApplication _OcorrenciaApplication { get; set; }

        [Inject]
        public IDocumentoApplication _documentoApplication { get; set; }

        [Inject]
        public ICargoApplication _cargoApplication { get; set; }

        [Inject]
        public ILojaApplication _lojaApplication { get; set; }

        /// <summary>
        /// Derived controllers pass on the six services their own constructors receive; the base
        /// only stores them.
        /// </summary>
        protected BaseController(IUserApplication userApplication,
                                 IProfileApplication profileApplication,
                                 IProfileXFormApplication profileXFormApplication,
                                 IFuncionarioApplication funcionarioApplication,
                                 IFormApplication formApplication,
                                 IConfigurationApplication configurationApplication)
        {
            _userApplication = userApplication;
            _profileApplication = profileApplication;
            _profileXFormApplication = profileXFormApplication;
            _funcionarioApplication = funcionarioApplication;
            _formApplication = formApplication;
            _configurationApplication = configurationApplication;
        }

        /// <summary>
        /// The signed-in user. Sign-in is not part of this application: the appSetting
        /// IdUserCurrent stands in for it.
        /// </summary>
        protected Guid idUserCurrent
        {
            // The setting is parsed again on every access, and Guid.Parse throws if it is missing
            // or not a GUID.
            get { return Guid.Parse(ConfigurationManager.AppSettings["IdUserCurrent"]); }
        }

        /// <summary>
        /// Uses IdCargo as the value and Nome as the text. A selected GUID that matches no active
        /// Cargo leaves nothing selected.
        /// </summary>
        protected SelectList DDLCargo(Guid? selected = null)
        {
            return new SelectList(_cargoApplication.Get(), "IdCargo", "Nome", selected);
        }

        protected SelectList DDLLoja(Guid? selected = null)
        {
            // Built like DDLCargo, from the active Loja rows with IdLoja as the value.
            return new SelectList(_lojaApplication.Get(), "IdLoja", "Nome", selected);
        }

        /// <summary>
        /// Masculino is 1 and Feminino is 2.
        /// </summary>
        protected SelectList DDLSexo(int? selected = null)
        {
            return FixedList(selected, "Masculino", "Feminino");
        }

        protected SelectList DDLCategoriaHabilitacao(int? selected = null)
        {
            // Nine categories, from A = 1 through AE = 9.
            return FixedList(selected, "A", "B", "C", "D", "E", "AB", "AC", "AD", "AE");
        }

        protected SelectList DDLEstadoCivil(int? selected = null)
        {
            // Runs from Solteiro(a) = 1 through União estável = 5.
            return FixedList(selected, "Solteiro(a)", "Casado(a)", "Divorciado(a)", "Viúvo(a)", "União estável");
        }

        protected SelectList DDLTipoConta(int? selected = null)
        {
            // Corrente = 1, Poupança = 2, Salário = 3.
            return FixedList(selected, "Corrente", "Poupança", "Salário");
        }

        protected SelectList DDLEstado(int? selected = null)
        {
            // 27 codes whose positions fix the ids, so AC = 1, SP = 25 and TO = 27. Reordering or
            // inserting a code shifts every later id.
            return FixedList(selected, "AC", "AL", "AP", "AM", "BA", "CE", "DF", "ES", "GO", "MA", "MT", "MS", "MG", "PA",
                "PB", "PR", "PE", "PI", "RJ", "RN", "RS", "RO", "RR", "SC", "SP", "SE", "TO");
        }

        protected SelectList DDLExperienciaVencer(int? selected = null)
        {
            // Ciente = 1, Pendente = 2, Efetivado = 3.
            return FixedList(selected, "Ciente", "Pendente", "Efetivado");
        }

        /// <summary>
        /// A fixed list whose ids are the positions of the names, counted from 1.
        /// </summary>
        private static SelectList FixedList(int? selected, params string[] names)
        {
            // The index overload of Select counts i from 0, hence i + 1. For example, FixedList(2,
            // "Corrente", "Poupança") selects Poupança, and a null selected leaves nothing
            // selected.
            return new SelectList(names.Select((nome, i) => new { Id = i + 1, Nome = nome }), "Id", "Nome", selected);
        }
    }
}
