/*
 * Integration tests that resolve data-access services from App.Container and check them against
 * the local database. They cover the current configuration row, the notification timeline and its
 * search and filters, categories, images, poll answers and themes, and the joins between classes,
 * teachers, students and guardians in the users database. They also cover the signed-in user and
 * the attachment and calendar tables. Each test instance draws its own institution guid and
 * company number, and most queries are scoped by one of them, so rows left by other tests do not
 * match. The Notice and SaveUsers helpers insert rows, and each test then asserts on what the
 * queries return and in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyviRia.Educonnect.Data;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.Enums;
using SyviRia.Educonnect.Model.Model;
using Xunit;

namespace SyviRia.Tests
{
    public class LocalDataAccessTests
    {
        /// <summary>
        /// Shared by every instance, so each new instance draws a further company number from the
        /// same generator.
        /// </summary>
        static readonly Random random = new Random();
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own institution code;
        /// rows keyed by it are not seen by queries from other tests.
        /// </summary>
        readonly string guid = "inst-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Next(1000, 1000000) gives 1000 to 999999. Class, user and enrolment rows are keyed by
        /// this company number rather than by the guid.
        /// </summary>
        readonly int coligada = random.Next(1000, 1000000);

        /// <summary>
        /// Every service in these tests comes from the application's own container.
        /// </summary>
        static T Get<T>() => App.Container.GetService<T>();

        /// <summary>
        /// 32 hex digits with no dashes, used as a row's cloud Id.
        /// </summary>
        static string Id() => Guid.NewGuid().ToString("N");

        [Fact]
        public void Config_keeps_one_current_row_and_falls_back_to_defaults()
        {
            var configs = Get<IConfigDataAccess>();
            var settings = Get<IEduConnectSettings>();

            var first = new Config { GUID = guid, Host = "https://one.example" };
            configs.Save(first);
            // Saving makes the row the settings' current config; the settings hold the very same
            // object.
            Assert.Same(first, settings.Config);
            // Both addresses are derived from Host; the API address is the host followed by
            // "/api/".
            Assert.Equal("https://one.example", first.AzureAddress);
            Assert.Equal("https://one.example/api/", first.APIAdrres);
            // A second config with the same GUID and the host in upper case is stored on the first
            // row: its _id comes back equal.
            var again = new Config { GUID = guid, Host = "HTTPS://ONE.EXAMPLE" };
            configs.Save(again);
            Assert.Equal(first._id, again._id);

            // A config with another GUID becomes the current one, and only one row in the table
            // keeps IsCurrentConfig set.
            var other = new Config { GUID = guid + "-b", Host = "https://two.example" };
            configs.Save(other);
            var current = configs.Get();
            Assert.Equal(other._id, current._id);
            Assert.Single(configs.GetAll(), c => c.IsCurrentConfig);
            // GUID is new but GUIDDefault names the first install, so the save reuses the first
            // row's _id instead of adding a row.
            var byDefault = new Config { GUID = "new-install", GUIDDefault = guid, Host = "https://one.example" };
            configs.Save(byDefault);
            Assert.Equal(first._id, byDefault._id);

            // DeleteAll returns the number of rows removed for the GUID. The second call removes
            // the reused first row, which is found under "new-install" after the save above.
            Assert.Equal(1, configs.DeleteAll(guid + "-b"));
            Assert.Equal(1, configs.DeleteAll("new-install"));
            // With no row left, Get returns an unsaved config (_id 0) holding the same host, GPS
            // precision 100 and GPS timeout 5000, and installs it as settings.Config.
            var fallback = configs.Get();
            Assert.Equal(0, fallback._id);
            Assert.Equal("https://one.example", fallback.Host);
            Assert.Equal(100, fallback.PrecisaoGPS);
            Assert.Equal(5000, fallback.TimeoutGPS);
            Assert.Same(fallback, settings.Config);
        }

        /// <summary>
        /// Builds a notification for this institution in company 1, branch 1, category cat-1 and
        /// level "1", of type "Mensagem", and saves it. UpdatedAt equals the send time, so "last
        /// updated" and "newest" order agree.
        /// </summary>
        MensagemNotif Notice(string user, string subject, DateTimeOffset sent, Action<MensagemNotif> with = null)
        {
            var notice = new MensagemNotif
            {
                Id = Id(), CodInstituicao = guid, CodUsuario = user, Assunto = subject, Texto = "Text of " + subject,
                DataEnvioMensagem = sent, UpdatedAt = sent, CodColigada = 1, CodFilial = 1, IdCategoria = "cat-1", NivelEnsino = "1",
                TipoNotificacao = "Mensagem"
            };
            // The caller's changes run before Save, so overrides such as Deleted or IdImagem are
            // stored with the row.
            with?.Invoke(notice);
            Get<IMensagemNotifDataAccess>().Save(notice);
            return notice;
        }

        /// <summary>
        /// Rows: A (u1, with image, 4h ago), B (u2, read, 3h ago), C (u1, deleted, 2h ago), D (u3,
        /// with image, 1h ago).
        /// </summary>
        [Fact]
        public void Timeline_is_scoped_paged_and_newest_first()
        {
            var notices = Get<IMensagemNotifDataAccess>();
            var images = Get<IImagemNotifDataAccess>();
            var now = DateTimeOffset.Now;
            var image = new ImagemNotif { Id = Id(), CodInstituicao = guid, Imagem = new byte[] { 1, 2, 3 } };
            images.Save(image);
            var a = Notice("u1", "A", now.AddHours(-4), n => n.IdImagem = image.Id);
            var b = Notice("u2", "B", now.AddHours(-3), n => n.MensagemLida = true);
            var c = Notice("u1", "C", now.AddHours(-2), n => n.Deleted = true);
            Notice("u3", "D", now.AddHours(-1), n => n.IdImagem = image.Id);

            Assert.True(notices.ExisteMensagem(guid, "u1"));
            Assert.False(notices.ExisteMensagem(guid, "u9"));
            // UltimaMensagemAtualizada also counts deleted rows: for u1 and u2 it picks C (2h ago)
            // over B (3h) and A (4h). For u2 alone it picks B.
            Assert.Equal(c.Id, notices.UltimaMensagemAtualizada(guid, new List<string> { "u1", "u2" }).Id);
            Assert.Equal(b.Id, notices.UltimaMensagemAtualizada(guid, new List<string> { "u2" }).Id);
            Assert.Equal("B", notices.GetByIdCloud(b.Id).Assunto);
            Assert.Null(notices.GetByIdCloud("missing"));

            // GetMensagens leaves out the deleted C and lists newest first, so u1 and u2 give B
            // then A.
            Assert.Equal(new[] { "B", "A" }, notices.GetMensagens(guid, new List<string> { "u1", "u2" }).Select(m => m.Assunto));
            // An empty user list means no user filter: D, B and A, newest first.
            Assert.Equal(new[] { "D", "B", "A" }, notices.GetMensagens(guid, new List<string>()).Select(m => m.Assunto));
            // Of the three rows D, B and A, the arguments 2 and 2 leave only the third, A.
            Assert.Equal(new[] { "A" }, notices.GetMensagens(guid, new List<string>(), 2, 2).Select(m => m.Assunto));
            // The image bytes are joined onto the notification through IdImagem.
            Assert.Equal(new byte[] { 1, 2, 3 }, notices.GetMensagens(guid, new List<string> { "u1" }).Single().Imagem);
            Assert.Empty(notices.GetMensagens("other-" + guid, new List<string>()));

            // The image is on A (u1) and D (u3), so it is reported for either user. An image id
            // that no notification uses is not.
            Assert.True(notices.ImagemAssociadaEmOutrasMensagens(guid, image.Id, "u1"));
            Assert.True(notices.ImagemAssociadaEmOutrasMensagens(guid, image.Id, "u3"));
            Assert.False(notices.ImagemAssociadaEmOutrasMensagens(guid, "img-x", "u1"));
            // Unread rows for u1 and u3 are A and D; C is also unread but deleted, so the count is
            // 2, not 3. u2's only row, B, is read, which gives 0.
            Assert.Equal(2, notices.GetTotalDeMensagensNaoLidas(guid, new List<string> { "u1", "u3" }));
            Assert.Equal(0, notices.GetTotalDeMensagensNaoLidas(guid, new List<string> { "u2" }));

            // DeleteAll removes all four rows of the institution, including the soft-deleted C.
            Assert.Equal(4, notices.DeleteAll(guid));
            Assert.False(notices.ExisteMensagem(guid, "u1"));
            // The count comes from a transaction, and the database must not be left inside it.
            Assert.False(((MensagemNotifDataAccess)notices).DataBase.IsInTransaction);
        }

        [Fact]
        public void Timeline_search_and_filters_narrow_the_notices()
        {
            // The timeline's queries join IMAGEMNOTIF, which the images' data access creates.
            Get<IImagemNotifDataAccess>();
            var notices = Get<IMensagemNotifDataAccess>();
            // In Sao Paulo (UTC-3) a notice sent at 21:30 is stored on the next day in UTC.
            using var zone = new LocalTimeZone("America/Sao_Paulo");
            // Today at 21:30 local time; the Hoje filter below still finds this row, so day
            // filters follow the local day.
            var today = DateTimeOffset.Now.Date.AddHours(21.5);
            // Rows: "Field trip" today (attachment and image, unread), "Poll: lunch" 5 days ago (a
            // read poll in cat-2), and "Old notice" 40 days ago, whose text mentions the field.
            Notice("u1", "Field trip", today, n => { n.IdAnexo = "att"; n.IdImagem = "img"; });
            Notice("u1", "Poll: lunch", today.AddDays(-5), n => { n.TipoNotificacao = "Enquete"; n.MensagemLida = true; n.IdCategoria = "cat-2"; });
            Notice("u1", "Old notice", today.AddDays(-40), n => n.Texto = "about the field");
            var users = new List<string> { "u1" };
            // Returns subjects in result order. With no filters it passes null instead of an empty
            // FiltroTimeline.
            List<string> Find(string text, params FiltroTimelineV2Enum[] filters) =>
                notices.GetMensagensPorBuscaOuFiltro(guid, users, text, filters.Length == 0 ? null : new FiltroTimeline { Filtros = filters.ToList() })
                       .Select(m => m.Assunto).ToList();

            // The search matches "Field" in a subject and "field" in the text of another row,
            // newest first.
            Assert.Equal(new[] { "Field trip", "Old notice" }, Find("field"));
            Assert.Equal(new[] { "Field trip", "Old notice" }, Find(null, FiltroTimelineV2Enum.NaoLidas));
            Assert.Equal(new[] { "Poll: lunch" }, Find(null, FiltroTimelineV2Enum.Lidas));
            Assert.Equal(new[] { "Poll: lunch" }, Find(null, FiltroTimelineV2Enum.Enquete));
            Assert.Equal(new[] { "Field trip", "Old notice" }, Find(null, FiltroTimelineV2Enum.Mensagem));
            Assert.Equal(new[] { "Field trip" }, Find(null, FiltroTimelineV2Enum.ComAnexo));
            Assert.Equal(new[] { "Poll: lunch", "Old notice" }, Find(null, FiltroTimelineV2Enum.SemAnexo));
            Assert.Equal(new[] { "Field trip" }, Find(null, FiltroTimelineV2Enum.ComImagem));
            Assert.Equal(new[] { "Poll: lunch", "Old notice" }, Find(null, FiltroTimelineV2Enum.SemImagem));
            Assert.Equal(new[] { "Field trip" }, Find(null, FiltroTimelineV2Enum.Hoje));
            // The 7-day window keeps the rows from 0 and 5 days ago and drops the one from 40 days
            // ago; the 30-day window does the same, and the 60-day window also takes the 40-day
            // row.
            Assert.Equal(new[] { "Field trip", "Poll: lunch" }, Find(null, FiltroTimelineV2Enum.Dias7));
            Assert.Equal(new[] { "Field trip", "Poll: lunch" }, Find(null, FiltroTimelineV2Enum.Dias30));
            Assert.Equal(new[] { "Field trip", "Poll: lunch", "Old notice" }, Find(null, FiltroTimelineV2Enum.Dias60));
            // Search text and filters all have to hold: "field" matches two rows, and SemAnexo
            // removes the field trip, which has an attachment.
            Assert.Equal(new[] { "Old notice" }, Find("field", FiltroTimelineV2Enum.SemAnexo, FiltroTimelineV2Enum.Dias90));

            // The period runs from the date 6 days ago to the date 5 days ago. The poll was sent
            // at 21:30 on the end day and is still included, so the whole end day counts.
            var period = new FiltroTimeline { Filtros = new List<FiltroTimelineV2Enum> { FiltroTimelineV2Enum.Periodo }, DataInicio = today.AddDays(-6).Date, DataFim = today.AddDays(-5).Date };
            Assert.Equal(new[] { "Poll: lunch" }, notices.GetMensagensPorBuscaOuFiltro(guid, users, null, period).Select(m => m.Assunto));
            // The category filter matches company, branch, category id and level all together;
            // cat-2 finds only the poll.
            var category = new FiltroTimeline { Categorias = new List<CategoriaNotif> { new CategoriaNotif { CodColigada = 1, CodFilial = 1, IdCategoria = "cat-2", NivelEnsino = "1" } } };
            Assert.Equal(new[] { "Poll: lunch" }, notices.GetMensagensPorBuscaOuFiltro(guid, users, null, category).Select(m => m.Assunto));
            // The search is scoped by user: u2 has no rows here, even with no text and no filter.
            Assert.Empty(notices.GetMensagensPorBuscaOuFiltro(guid, new List<string> { "u2" }, null, null));
        }

        [Fact]
        public void Categories_images_answers_and_themes_are_found_by_cloud_id()
        {
            var categories = Get<ICategoriaNotifDataAccess>();
            var now = DateTimeOffset.Now;
            // Two categories in company 1, branch 1, level "1", matching the defaults of Notice:
            // cat-1 "Events" updated yesterday, and cat-2 "Alerts" updated now.
            var older = new CategoriaNotif { Id = Id(), CodInstituicao = guid, CodColigada = 1, CodFilial = 1, IdCategoria = "cat-1", NivelEnsino = "1", NomeCategoria = "Events", UpdatedAt = now.AddDays(-1) };
            var newer = new CategoriaNotif { Id = Id(), CodInstituicao = guid, CodColigada = 1, CodFilial = 1, IdCategoria = "cat-2", NivelEnsino = "1", NomeCategoria = "Alerts", UpdatedAt = now };
            categories.Save(older);
            categories.Save(newer);
            Notice("u1", "One", now);
            Notice("u1", "Two", now);
            Notice("u2", "Three", now, n => n.IdCategoria = "cat-2");

            Assert.True(categories.ExisteCategoria(guid));
            Assert.False(categories.ExisteCategoria("other-" + guid));
            // The last updated category is the one with the later UpdatedAt.
            Assert.Equal(newer.Id, categories.UltimaCategoriaAtualizada(guid).Id);
            Assert.Equal("Events", categories.GetByIdCloud(older.Id).NomeCategoria);
            Assert.Equal(new[] { "Alerts", "Events" }, categories.GetCategorias(guid).Select(c => c.NomeCategoria));
            // For u1, only categories with messages for the listed users are returned: Events with
            // its two rows, One and Two.
            var totals = categories.GetCategoriaComTotalDeMensagens(guid, new List<string> { "u1" });
            Assert.Equal("Events", totals.Single().NomeCategoria);
            Assert.Equal(2, totals.Single().TotalMensagens);
            // With no users, both categories come back, in the same order as GetCategorias: Alerts
            // 1 (Three) and Events 2.
            Assert.Equal(new[] { 1, 2 }, categories.GetCategoriaComTotalDeMensagens(guid, new List<string>()).Select(c => c.TotalMensagens));
            Assert.Equal(2, categories.DeleteAll(guid));
            Assert.Empty(categories.GetCategorias(guid));

            var images = Get<IImagemNotifDataAccess>();
            var image = new ImagemNotif { Id = Id(), CodInstituicao = guid, Imagem = new byte[] { 9 } };
            images.Save(image);
            Assert.Equal(new byte[] { 9 }, images.GetByIdCloud(image.Id).Imagem);
            Assert.Equal(1, images.DeleteAll(guid));
            Assert.Null(images.GetByIdCloud(image.Id));

            var answers = Get<IRespostaEnqueteNotifDataAccess>();
            answers.Save(new RespostaEnqueteNotif { Id = Id(), CodInstituicao = guid, CodUsuario = "u1", IdMensagemOrigem = "poll", Resposta = "Yes", UpdatedAt = now.AddMinutes(-5) });
            answers.Save(new RespostaEnqueteNotif { Id = Id(), CodInstituicao = guid, CodUsuario = "u2", IdMensagemOrigem = "poll", Resposta = "No", UpdatedAt = now });
            // Returns the answer with the latest UpdatedAt among the listed users: u2's "No" (now)
            // beats u1's "Yes" (5 minutes earlier).
            Assert.Equal("No", answers.GetRespostaEnquete(guid, "poll", new List<string> { "u1", "u2" }).Resposta);
            Assert.Equal("Yes", answers.GetRespostaEnquete(guid, "poll", new List<string> { "u1" }).Resposta);
            Assert.Null(answers.GetRespostaEnquete(guid, "other-poll", new List<string> { "u1" }));

            var themes = Get<ITemaAppDataAccess>();
            // Themes are not scoped by institution, so the count is checked relative to the rows
            // already there.
            var before = themes.GetTotalTemaApp();
            var theme = new TemaApp { Id = Id(), Nome = "Blue", MenuBackGroundColor = "#0000FF" };
            themes.Save(theme);
            themes.Save(new TemaApp { Id = Id(), Nome = "Green" });
            Assert.Equal("#0000FF", themes.GetByIdCloud(theme.Id).MenuBackGroundColor);
            Assert.Equal(before + 2, themes.GetTotalTemaApp());
        }

        /// <summary>
        /// Each user goes through the users data access resolved from the container.
        /// </summary>
        void SaveUsers(params MsgUsuario[] users)
        {
            foreach (var user in users)
                Get<IMsgUsuarioDataAccess>().Save(user);
        }

        [Fact]
        public void Classes_and_teachers_follow_the_links_in_the_local_users_database()
        {
            var classes = Get<IMsgTurmaDiscDataAccess>();
            var teachers = Get<IMsgTurmaDiscProfessorDataAccess>();
            // Reports false here, before this test saves any teacher assignment.
            Assert.False(teachers.IsTurmaDiscProfessor());
            var prof = "prof-" + coligada;
            // A teacher with no company or RA, and a student known only by company and RA R1.
            SaveUsers(new MsgUsuario { CodUsuario = prof, Nome = "Prof. Lima" }, new MsgUsuario { CodColigada = coligada, RA = "R1", Nome = "Bia" });
            // Saves a class in this test's company and group T1, with optional changes made before
            // the save.
            MsgTurmaDisciplina Class(int id, string disc, string perlet, Action<MsgTurmaDisciplina> with = null)
            {
                var c = new MsgTurmaDisciplina { CodColigada = coligada, IdTurmaDisc = id, Disciplina = disc, CodPerlet = perlet, CodTurma = "T1" };
                with?.Invoke(c);
                classes.Save(c);
                return c;
            }
            Class(1, "Math", "2025");
            Class(2, "Art", "2026");
            // Science 10 and 11 share managing class 10 and use it (1). Music 20 and 21 share
            // managing class 20 but do not use it (0).
            Class(10, "Science (managing)", "2026", c => { c.IdTurmaDiscGerencial = 10; c.UtilizaTurmaDiscGerencial = 1; });
            Class(11, "Science A", "2026", c => { c.IdTurmaDiscGerencial = 10; c.UtilizaTurmaDiscGerencial = 1; });
            Class(20, "Music (managing)", "2026", c => { c.IdTurmaDiscGerencial = 20; c.UtilizaTurmaDiscGerencial = 0; });
            Class(21, "Music A", "2026", c => { c.IdTurmaDiscGerencial = 20; c.UtilizaTurmaDiscGerencial = 0; });
            Class(30, "Reading", "2026", c => c.Origem = MsgTurmaDisciplina.OrigemResponsavelValor);
            Class(40, "History", "2026");
            teachers.Save(new MsgTurmaDiscProfessor { CodColigada = coligada, IdTurmaDisc = 1, CodUsuarioProfessor = prof, CodProf = "P1" });
            teachers.Save(new MsgTurmaDiscProfessor { CodColigada = coligada, IdTurmaDisc = 2, CodUsuarioProfessor = prof, CodProf = "P1", Ra = "R1" });
            teachers.Save(new MsgTurmaDiscProfessor { CodColigada = coligada, IdTurmaDisc = 40, CodUsuarioProfessor = "someone-else" });

            // The teacher's own classes, 1 and 2, with CodProf copied from the assignment. Class
            // 40, assigned to someone else, is not included.
            var taught = classes.GetTurmaDisciplina(prof);
            Assert.Equal(new[] { "Art", "Math" }, taught.Select(c => c.Disciplina));
            Assert.All(taught, c => Assert.Equal("P1", c.CodProf));

            List<string> Open(bool managed) => classes.GetTurmaDisciplina(prof, managed).Where(c => c.CodColigada == coligada).Select(c => c.Disciplina).OrderBy(d => d).ToList();
            // With managed false, the list holds Math, the Music and Science pairs and Reading.
            // Art and History are left out.
            Assert.Equal(new[] { "Math", "Music (managing)", "Music A", "Reading", "Science (managing)", "Science A" }, Open(false));
            // With managed true, the Science group is shown only by its managing class 10, because
            // it uses it. The Music group is shown by its member 21 instead of 20. Reading drops
            // out.
            Assert.Equal(new[] { "Math", "Music A", "Science (managing)" }, Open(true));
            // Returns every class whose managing id is 10, the managing class included.
            Assert.Equal(new[] { 10, 11 }, classes.GetTurmaDiscGerenciadas(coligada, 10, prof).Select(c => c.IdTurmaDisc).OrderBy(i => i));

            // Only the assignment that carries an Ra (class 2) comes back for this company. It has
            // the teacher's name, the student's name looked up by company and Ra R1, and the class
            // name Art.
            var assignment = teachers.GetTurmaDiscProfessor().Single(t => t.CodColigada == coligada);
            Assert.Equal(("Prof. Lima", "Bia", "Art"), (assignment.NomeProfessor, assignment.NomeAluno, assignment.Disciplina));
            Assert.True(teachers.IsTurmaDiscProfessor());
        }

        [Fact]
        public void Students_guardians_and_photos_follow_the_links_in_the_local_users_database()
        {
            var enrolments = Get<IMsgTurmaAlunoDataAccess>();
            var guardians = Get<IMsgResponsaveisAlunosDataAccess>();
            var photos = (MsgUsuarioDataAccess)Get<IMsgUsuarioDataAccess>();
            var mother = "mom-" + coligada;
            SaveUsers(
                new MsgUsuario { CodColigada = coligada, RA = "R1", CodUsuario = "stu1-" + coligada, Nome = "Bia", Imagem = new byte[] { 1 } },
                new MsgUsuario { CodColigada = coligada, RA = "R2", Nome = "Caio", DataNascimento = new DateTime(2015, 4, 2) },
                new MsgUsuario { CodColigada = coligada, RA = "R3", Nome = "Ana" },
                new MsgUsuario { CodUsuario = mother, Nome = "Marta", Imagem = new byte[] { 7 } },
                // Same RA in another company, with a guardian of its own: not in the class asked for.
                new MsgUsuario { CodColigada = coligada + 1, RA = "R1", CodUsuario = "stu9-" + coligada, Nome = "Rui" },
                new MsgUsuario { CodUsuario = "dad-" + coligada, Nome = "Davi" });
            // Enrolments link company and RA to a class id held as a string: R1 and R2 in class
            // 100, and R3 in class 200.
            foreach (var (ra, turma) in new[] { ("R1", "100"), ("R2", "100"), ("R3", "200") })
                enrolments.Save(new MsgTurmaAluno { CodColigada = coligada, RA = ra, IdTurmaDisc = turma });
            // Only class 100 has an agenda code; GetTurmaDisciplinaAgendaInfantil depends on it.
            Get<IMsgTurmaDiscDataAccess>().Save(new MsgTurmaDisciplina { CodColigada = coligada, IdTurmaDisc = 100, Disciplina = "Kindergarten", CodAgenda = 5 });
            Get<IMsgTurmaDiscDataAccess>().Save(new MsgTurmaDisciplina { CodColigada = coligada, IdTurmaDisc = 200, Disciplina = "Chess" });
            // Guardian links are made two ways: by the student's user code here, and by company
            // plus RA on the next line.
            guardians.Save(new MsgResponsaveisAlunos { CodUsuarioAluno = "stu1-" + coligada, CodUsuarioResponsavel = mother, TipoResponsavel = "Mother" });
            guardians.Save(new MsgResponsaveisAlunos { CodColigada = coligada, RA = "R2", CodUsuarioResponsavel = mother, TipoResponsavel = "Guardian" });
            guardians.Save(new MsgResponsaveisAlunos { CodUsuarioAluno = "stu9-" + coligada, CodUsuarioResponsavel = "dad-" + coligada, TipoResponsavel = "Father" });

            // Students of class 100 are found from the enrolments by company and RA, and come back
            // sorted by name.
            Assert.Equal(new[] { "Bia", "Caio" }, enrolments.GetAlunosPorTurma(coligada, 100).Select(u => u.Nome));
            Assert.Equal(new[] { "Ana", "Bia", "Caio" }, enrolments.GetAlunosPorTurma(new[] { coligada }, new[] { 100, 200 }).Select(u => u.Nome));
            // R2's class 100 has an agenda code and is returned. R3's only class, 200, has none,
            // so R3 gets an empty list.
            Assert.Equal(new[] { "Kindergarten" }, enrolments.GetTurmaDisciplinaAgendaInfantil(coligada, "R2").Select(c => c.Disciplina));
            Assert.Empty(enrolments.GetTurmaDisciplinaAgendaInfantil(coligada, "R3"));

            // R1's guardian is found through the student user with company and RA R1; the user
            // with the same RA in the next company and his guardian are left out. Name, kind and
            // photo come from the guardian's user row.
            var ofBia = guardians.GetResponsaveisAluno(coligada, "R1").Single();
            Assert.Equal(("Marta", "Mother", 7), (ofBia.Nome, ofBia.TipoResponsavel, (int)ofBia.Imagem[0]));
            Assert.Equal("Guardian", guardians.GetResponsaveisAluno(coligada, "R2").Single().TipoResponsavel);
            Assert.Empty(guardians.GetResponsaveisAluno(coligada, "R3"));
            Assert.Equal(new[] { "Guardian", "Mother" }, guardians.GetResponsaveisAlunoByTurmaDisc(new[] { coligada }, new[] { 100 }).Select(u => u.TipoResponsavel).OrderBy(t => t));
            // Both children are found, one linked by user code and one by company and RA, with the
            // second child's birth date read from its user row.
            var children = guardians.GetAlunosDoResponsavel(mother).OrderBy(u => u.Nome).ToList();
            Assert.Equal(new[] { "Bia", "Caio" }, children.Select(u => u.Nome));
            Assert.Equal(new DateTime(2015, 4, 2), children[1].DataNascimento);

            Assert.Equal(new byte[] { 1 }, photos.GetImagemUsr("stu1-" + coligada));
            Assert.Null(photos.GetImagemUsr("nobody"));
            // The user is found by company and RA alone, since no CodUsuario is given, and its
            // photo is replaced.
            photos.UpdateUserImage(new MsgUsuario { CodColigada = coligada, RA = "R2", Imagem = new byte[] { 5, 5 } });
            Assert.Equal(new byte[] { 5, 5 }, photos.GetImagemUsrByRa(coligada, "R2"));
            // Null for a user with no photo.
            Assert.Null(photos.GetImagemUsrByRa(coligada, "R3"));
        }

        [Fact]
        public void Signed_in_user_is_saved_and_cleared()
        {
            var users = Get<IUsuarioDataAccess>();
            var user = new Usuario { CodUsuario = "u1", NomeUsuario = "Ana", CodInstituicao = guid };
            // Saving the same user again updates the stored row: a single row holds the new name.
            users.Save(user);
            user.NomeUsuario = "Ana Maria";
            users.Save(user);
            Assert.Equal("Ana Maria", users.GetAll().Single().NomeUsuario);

            // Saving null clears the signed-in user.
            users.Save(null);
            Assert.Empty(users.GetAll());
        }

        [Fact]
        public void Attachments_and_calendar_links_keep_their_own_tables()
        {
            var notices = Get<INotificationAttachmentDataAccess>();
            var messages = Get<IMsgPessoalAttachmentDataAccess>();
            var calendar = Get<ICalendarServiceDataAccess>();
            // A config row is stored first; the last assertion checks that deleting the attachment
            // and calendar rows leaves it as the current config.
            Get<IConfigDataAccess>().Save(new Config { GUID = guid, Host = "https://calendar.example" });

            var file = new NotificationAttachment { IdAnexo = guid, Nome = "menu.pdf", MimeType = "application/pdf" };
            notices.Save(file);
            var fileName = guid + ".png";
            var photo = new MsgPessoalAttachment { NomeArquivo = fileName };
            messages.Save(photo);
            var link = new EventoMensagem { IdMensagemIndividual = guid, IdEventoCalendario = "ev-1" };
            calendar.Save(link);

            // IsPDF follows the "application/pdf" mime type; the .png file name is reported as an
            // image.
            Assert.True(notices.Get(a => a.IdAnexo == guid).Single().IsPDF);
            Assert.True(messages.Get(a => a.NomeArquivo == fileName).Single().IsImage);
            Assert.Equal("ev-1", calendar.Get(e => e.IdMensagemIndividual == guid).Single().IdEventoCalendario);
            // No stored calendar link has a null message id.
            Assert.DoesNotContain(calendar.GetAll(), e => e.IdMensagemIndividual == null);

            // Each Save set _id on the saved object, so Delete by that id removes exactly one row.
            Assert.Equal(1, notices.Delete(file._id));
            Assert.Equal(1, messages.Delete(photo._id));
            Assert.Equal(1, calendar.Delete(link._id));
            Assert.Empty(calendar.Get(e => e.IdMensagemIndividual == guid));
            Assert.Equal(guid, Get<IConfigDataAccess>().Get().GUID);
        }
    }
}
