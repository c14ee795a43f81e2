/*
 * Application_Start sets up routing, AutoMapper, Ninject and the database, in that order, once
 * each time the application starts. Requests without a path go to the Funcionario controller's
 * Index action.
 */
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using AutoMapper;
using CORE.Application;
using CORE.BackOffice.UI.AutoMapper.AutoMapper;
using Dapper;
using Ninject;

namespace CORE.BackOffice.UI
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Funcionario", action = "Index", id = UrlParameter.Optional });

            Mapper.Initialize(cfg =>
            {
                cfg.AddProfile<ViewModelToDomainMappingProfile>();
                cfg.AddProfile<DomainToViewModelMappingProfile>();
            });

            // Each class of CORE.Application serves the interface I + its name.
            var kernel = new StandardKernel();
            // ApplicationBase is skipped because it is abstract. The interfaces are in
            // CORE.Application.Interfaces, so the namespace test leaves them out.
            foreach (var type in typeof(ApplicationBase).Assembly.GetTypes()
                .Where(t => t.Namespace == "CORE.Application" && !t.IsAbstract && !t.IsNested))
                kernel.Bind(type.GetInterface("I" + type.Name)).To(type);
            // For unbound types TryGet returns null, and MVC then falls back to its own default
            // services.
            DependencyResolver.SetResolver(t => kernel.TryGet(t), t => kernel.GetAll(t));

            // The schema script runs only while App_Data/CORE.db does not exist, so an existing
            // database is never rebuilt. Dapper opens the closed connection itself.
            if (!File.Exists(Server.MapPath("~/App_Data/CORE.db")))
                using (var db = ApplicationBase.Connection())
                    db.Execute(File.ReadAllText(Server.MapPath("~/App_Data/schema.sql")));
        }
    }
}
