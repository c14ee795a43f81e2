create table if not exists Cargo (IdCargo guid primary key, Nome text not null, FlActive boolean not null default 1);
create table if not exists Loja (IdLoja guid primary key, Nome text not null, CNPJ text, Descricao text, FlActive boolean not null default 1);
create table if not exists Funcionario (IdFuncionario guid primary key, Nome text not null, NrCPF text, DtNascimento datetime,
    IdCargo guid, IdLoja guid, IdSexo integer, IdCategoriaHabilitacao integer, IdEstadoCivil integer, IdTipoConta integer,
    IdEstado integer, SalarioBase decimal(18,2) not null, Efetivado boolean not null, UserCienteVencExperiencia guid,
    CreateUser guid not null, UserModified guid);
create table if not exists Dependente (IdDependente guid primary key, IdFuncionario guid not null, Nome text, NrCPF text,
    DtNascimento datetime, Parentesco text, FlActive boolean, CreateUser guid, UserModified guid);
create table if not exists Encargo (IdEncargo guid primary key, IdFuncionario guid not null, Valor decimal(18,2) not null,
    CreateUser guid, UserModified guid);
create table if not exists Ocorrencia (IdOcorrencia integer primary key autoincrement, IdFuncionario guid not null, Nome text,
    Descricao text, DtOcorrencia datetime, FlActive boolean, CreateUser guid, UserModified guid);
create table if not exists Documento (IdDocumento integer primary key autoincrement, IdFuncionario guid not null, Nome text,
    Caminho text, Extensao text, CreateUser guid);

insert into Cargo (IdCargo, Nome) values (randomblob(16), 'Vendedor'), (randomblob(16), 'Caixa'), (randomblob(16), 'Gerente');
insert into Loja (IdLoja, Nome, CNPJ, Descricao) values
    (randomblob(16), 'Loja Centro', '11.111.111/0001-11', 'Matriz'),
    (randomblob(16), 'Loja Norte', '22.222.222/0001-22', 'Filial');
