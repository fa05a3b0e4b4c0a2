-- BriraVo database: every table and column that the program's SQL names, and the first rows.
create table usu_usuario (
    usu_id serial primary key,
    usu_nombre_1 varchar(100), usu_nombre_2 varchar(100),
    usu_apellido_1 varchar(100), usu_apellido_2 varchar(100),
    usu_natalicio date, usu_email varchar(200),
    usu_sexo varchar(1), usu_idioma varchar(10)
);
create table corp_corporacion (
    corp_id serial primary key,
    corp_nombre varchar(200), corp_direccion varchar(200), corp_fono varchar(50)
);
create table pg_parametros_generales (
    pg_id serial primary key,
    pg_largo_id integer not null
);
create table preu_preferencias_usuario_usu_usuario (
    preu_id integer not null,
    usu_id integer not null references usu_usuario,
    activada integer not null default 1,
    primary key (preu_id, usu_id)
);
create table frm_formulario (
    frm_id serial primary key,
    frm_nombre varchar(200), frm_descr text,
    frm_fecha_gen timestamp, frm_fecha_rend date,
    usu_id integer references usu_usuario,
    frm_dirigido_a varchar(200), frm_largo_id integer,
    frm_info_corp integer, frm_tipo integer
);
create table fm_forma (
    fm_id serial primary key,
    frm_id integer not null references frm_formulario
);
create table grp_grupo (
    grp_id serial primary key,
    grp_nombre varchar(200)
);
-- Theme and objective of an MTyler form's question, for the reports.
create table tem_tematica (
    tem_id serial primary key,
    tem_nombre varchar(200)
);
create table obj_objetivo (
    obj_id serial primary key,
    obj_nombre varchar(200)
);
create table preg_pregunta (
    preg_id serial primary key,
    usu_id integer references usu_usuario,
    preg_fecha_creacion timestamp,
    fp_id integer, preg_publica integer, tp_id integer, preg_fijar_pos integer,
    tem_id integer references tem_tematica,
    obj_id integer references obj_objetivo
);
create table preg_pregunta_frm_formulario (
    preg_id integer not null references preg_pregunta,
    frm_id integer not null references frm_formulario,
    grp_id integer references grp_grupo,
    primary key (preg_id, frm_id)
);
create table fm_forma_preg_pregunta_frm_formulario (
    fm_id integer not null references fm_forma,
    preg_id integer not null,
    frm_id integer not null,
    fpf_pos integer,
    primary key (fm_id, preg_id, frm_id),
    foreign key (preg_id, frm_id) references preg_pregunta_frm_formulario
);
create table op_opcion (
    op_id serial primary key,
    preg_id integer not null references preg_pregunta,
    op_valor integer
);
create table pof_pos_opcion_form (
    op_id integer not null references op_opcion,
    fm_id integer not null references fm_forma,
    preg_id integer not null,
    frm_id integer not null,
    pof_pos integer,
    primary key (op_id, fm_id)
);
-- The results of the read sheets: the score of each question on each sheet of a version.
create table res_resultado (
    fm_id integer not null references fm_forma,
    preg_id integer not null references preg_pregunta,
    res_hoja integer not null,
    res_puntaje numeric not null,
    primary key (fm_id, preg_id, res_hoja)
);

insert into usu_usuario (usu_id, usu_nombre_1, usu_idioma, usu_sexo) values (1, 'Admin', 'en-US', 'M');
insert into corp_corporacion (corp_id, corp_nombre) values (1, '');
insert into pg_parametros_generales (pg_largo_id) values (5);
select setval('usu_usuario_usu_id_seq', 1);
select setval('corp_corporacion_corp_id_seq', 1);
