-- Schema of the tournament database for SQLite, one table per entity, every column named
-- exactly as the Entity Framework model maps it. Create a database file with:
--   sqlite3 torneio.db < ProjetoTorneio.sql

CREATE TABLE Usuarios (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Email varchar(200),
    Senha varchar(100),
    Chave varchar(200),
    Ativo int NOT NULL,
    Tipo int NOT NULL
);

CREATE TABLE Continentes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(200) NOT NULL
);

CREATE TABLE Paises (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(200) NOT NULL,
    ContinenteId int NOT NULL,
    CodigoArea int,
    FOREIGN KEY (ContinenteId) REFERENCES Continentes (Id)
);

CREATE TABLE Estados (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Sigla varchar(2) NOT NULL,
    PaisId int NOT NULL,
    FOREIGN KEY (PaisId) REFERENCES Paises (Id)
);

CREATE TABLE Cidades (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(200) NOT NULL,
    EstadoId int NOT NULL,
    FOREIGN KEY (EstadoId) REFERENCES Estados (Id)
);

CREATE TABLE Graduacoes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(100) NOT NULL
);

CREATE TABLE Classes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(200) NOT NULL,
    IdadeInicial int,
    IdadeFinal int
);

CREATE TABLE Divisoes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(200) NOT NULL
);

CREATE TABLE Academias (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(200) NOT NULL,
    Telefone varchar(200),
    Endereco varchar(200),
    CidadeId int NOT NULL,
    Bairro varchar(200),
    Numero varchar(200),
    Celular varchar(200),
    Email varchar(200),
    Site varchar(200),
    Ativo int,
    NomeImg varchar(200),
    DataCad datetime NOT NULL,
    Complemento varchar(200),
    Facebook varchar(200),
    Twitter varchar(200),
    FOREIGN KEY (CidadeId) REFERENCES Cidades (Id)
);

CREATE TABLE Atletas (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome varchar(200) NOT NULL,
    DataNasc datetime NOT NULL,
    Sexo varchar(1),
    Endereco varchar(200),
    Bairro varchar(200),
    Numero varchar(200),
    CidadeId int NOT NULL,
    UsuarioId int NOT NULL,
    Ativo int NOT NULL,
    NomeImg varchar(200),
    NomeIdent varchar(200),
    DataCad datetime NOT NULL,
    Facebook varchar(200),
    Twitter varchar(200),
    Complemento varchar(200),
    Peso decimal(15,2),
    Identidade int,
    GraduacaoId int NOT NULL,
    EResponsavel bit NOT NULL,
    FOREIGN KEY (CidadeId) REFERENCES Cidades (Id),
    FOREIGN KEY (GraduacaoId) REFERENCES Graduacoes (Id),
    FOREIGN KEY (UsuarioId) REFERENCES Usuarios (Id)
);

CREATE TABLE AtletasAcademia (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    AcademiaId int NOT NULL,
    AtletaId int NOT NULL,
    Ativo int NOT NULL,
    DataAtivacao datetime,
    DataInativacao datetime,
    FOREIGN KEY (AcademiaId) REFERENCES Academias (Id),
    FOREIGN KEY (AtletaId) REFERENCES Atletas (Id)
);

CREATE TABLE ResponsaveisAcademia (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    AcademiaId int NOT NULL,
    ResponsavelId int NOT NULL,
    Ativo int NOT NULL,
    FOREIGN KEY (AcademiaId) REFERENCES Academias (Id),
    FOREIGN KEY (ResponsavelId) REFERENCES Atletas (Id)
);

CREATE TABLE Torneios (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Data datetime NOT NULL,
    Descricao varchar(200) NOT NULL,
    InscInicial datetime,
    InscFinal datetime,
    Status int NOT NULL
);

CREATE TABLE AcademiasTorneio (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TorneioId int NOT NULL,
    AcademiaId int NOT NULL,
    FOREIGN KEY (AcademiaId) REFERENCES Academias (Id),
    FOREIGN KEY (TorneioId) REFERENCES Torneios (Id)
);

CREATE TABLE Categorias (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Descricao varchar(200) NOT NULL,
    IdadeInicial int,
    IdadeFinal int,
    ClasseId int,
    DivisaoId int,
    PesoInicial decimal(15,2),
    PesoFinal decimal(15,2),
    FOREIGN KEY (ClasseId) REFERENCES Classes (Id),
    FOREIGN KEY (DivisaoId) REFERENCES Divisoes (Id)
);

CREATE TABLE CategoriasTorneio (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TorneioId int NOT NULL,
    CategoriaId int,
    Descricao varchar(200),
    Classe varchar(200),
    Divisao varchar(200),
    IdadeInicial int,
    IdadeFinal int,
    PesoInicial decimal(15,2),
    PesoFinal decimal(15,2),
    FOREIGN KEY (CategoriaId) REFERENCES Categorias (Id),
    FOREIGN KEY (TorneioId) REFERENCES Torneios (Id)
);

CREATE TABLE Inscricoes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    AtletaAcaId int NOT NULL,
    Data datetime NOT NULL,
    CategoriaId int,
    Status int NOT NULL,
    ResponsavelAcaId int NOT NULL,
    TorneioId int NOT NULL,
    AtletaPagou bit NOT NULL,
    ResponsavelPagou bit NOT NULL,
    PesoAtleta decimal(18,2),
    GraduacaoId int,
    Numero varchar(200),
    FOREIGN KEY (AtletaAcaId) REFERENCES AtletasAcademia (Id),
    FOREIGN KEY (CategoriaId) REFERENCES CategoriasTorneio (Id),
    FOREIGN KEY (GraduacaoId) REFERENCES Graduacoes (Id),
    FOREIGN KEY (ResponsavelAcaId) REFERENCES ResponsaveisAcademia (Id),
    FOREIGN KEY (TorneioId) REFERENCES Torneios (Id)
);

CREATE TABLE OrganizadoresTorneio (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TorneioId int NOT NULL,
    ResAcaId int NOT NULL,
    FOREIGN KEY (ResAcaId) REFERENCES ResponsaveisAcademia (Id),
    FOREIGN KEY (TorneioId) REFERENCES Torneios (Id)
);

CREATE TABLE Premiacoes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TorneioId int NOT NULL,
    FOREIGN KEY (TorneioId) REFERENCES Torneios (Id)
);

CREATE TABLE PremCategoria (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    PremiacaoId int NOT NULL,
    CatTorneioId int NOT NULL,
    FOREIGN KEY (CatTorneioId) REFERENCES CategoriasTorneio (Id),
    FOREIGN KEY (PremiacaoId) REFERENCES Premiacoes (Id)
);

CREATE TABLE ValPremios (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    PremiacaoId int NOT NULL,
    Colocacao int NOT NULL,
    ValorPremio decimal(18,2),
    FOREIGN KEY (PremiacaoId) REFERENCES Premiacoes (Id)
);

CREATE TABLE ValorInscricoes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    CatTorneioId int NOT NULL,
    TorneioId int NOT NULL,
    TipoValor varchar(1),
    DataInicio datetime,
    DataFim datetime,
    Valor decimal(18,2),
    Class int NOT NULL,
    FOREIGN KEY (CatTorneioId) REFERENCES CategoriasTorneio (Id),
    FOREIGN KEY (TorneioId) REFERENCES Torneios (Id)
);

CREATE TABLE Configuracoes (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    HabEnvioEmail bit NOT NULL,
    Email varchar(100),
    Smtp varchar(100),
    Porta int,
    SenhaEmail varchar(50),
    Dominio varchar(100),
    EmailChave varchar(200)
);
