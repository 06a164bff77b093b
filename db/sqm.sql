-- SQM database (PostgreSQL): suppliers' certificates of conformance (CoA), read by the two CoA
-- lists, the two CoA forms and filtering.asmx. One function per procedure name the site calls.

-- True when every non-empty filter in f matches the same key of row r: equal when exact, else
-- contained, ignoring case (the same as ais_match in ais.sql).
create or replace function ais_match(r jsonb, f jsonb, exact boolean) returns boolean
language sql immutable as $$
    select coalesce(bool_and(case when exact then coalesce(r->>key, '') = value
                                  else strpos(lower(coalesce(r->>key, '')), lower(value)) > 0 end), true)
    from jsonb_each_text(f) where value <> ''
$$;

-- One row per certificate: type 'laminate' or 'prepreg', the part (pn), the specification
-- version, the receipt (uprn), the supplier and the form's header.
create table if not exists coa (type text, pn text, version text, uprn text, vendor text, coano text,
    manufacturer text, vendorpn text, location text, deliverydate text, description text, pono text,
    copperfoil text, manufacturedate text, glassfabric text);

-- CoA attribute rows (ERP table): lot rows have T$TYPE '2', T$CAID '#STLT!', the lot in T$CAD1 and
-- its quantity in T$CAD3.
create table if not exists tfspur019180 (T$ITEM text, T$UPRN text, T$TYPE text, T$CAID text,
    T$CAD1 text, T$CAD3 text);

-- Specification values of a version, and test results of batch 1, 2, 3 of a certificate; one
-- column per property code the forms read (laminate: #AC..#LT, prepreg: #SI, #DI, #RC..#FC).
create table if not exists coa_spec (version text, "#AC" text, "#AB" text, "#DI" text, "#TC" text,
    "#TG" text, "#TS" text, "#AR" text, "#FB" text, "#DS" text, "#PS" text, "#MA" text, "#TE" text,
    "#FS" text, "#WT" text, "#VR1" text, "#VR2" text, "#SR1" text, "#SR2" text, "#PM" text, "#LT" text,
    "#SI" text, "#RC" text, "#RF" text, "#GT" text, "#VC" text, "#MV" text, "#TV" text, "#FC" text);
create table if not exists coa_result (pn text, uprn text, version text, batch int, "#AC" text,
    "#AB" text, "#DI" text, "#TC" text, "#TG" text, "#TS" text, "#AR" text, "#FB" text, "#DS" text,
    "#PS" text, "#MA" text, "#TE" text, "#FS" text, "#WT" text, "#VR1" text, "#VR2" text, "#SR1" text,
    "#SR2" text, "#PM" text, "#LT" text, "#SI" text, "#RC" text, "#RF" text, "#GT" text, "#VC" text,
    "#MV" text, "#TV" text, "#FC" text);

-- A list row: the certificate with its lots (the first column, pn, is what
-- filtering.getCoAAllSelection lists).
create or replace view coa_list as
    select c.pn, c.version, c.uprn, c.vendor, c.coano, c.manufacturer, c.vendorpn, c.location,
        c.deliverydate, (select string_agg(distinct l.t$cad1, ', ') from tfspur019180 l
            where l.t$item = c.pn and l.t$uprn = c.uprn and l.t$type = '2' and l.t$caid = '#STLT!') as lotno,
        c.description, c.type
    from coa c;

-- The certificates of one type where every non-empty filter matches; a lot filter matches any lot.
create or replace function sqm_coa_list(type text, item text, coano text, vdor text, mafr text,
    vendorpn text, location text, deliverydate text, lotno text, isexact boolean)
returns setof coa_list language sql stable as $$
    select * from coa_list c
    where c.type = $1
      and ais_match(to_jsonb(c), jsonb_build_object('pn', $2, 'coano', $3, 'vendor', $4,
          'manufacturer', $5, 'vendorpn', $6, 'location', $7, 'deliverydate', $8), $10)
      and ($9 = '' or exists (select 1 from tfspur019180 l where l.t$item = c.pn and l.t$uprn = c.uprn
          and l.t$type = '2' and l.t$caid = '#STLT!'
          and ais_match(jsonb_build_object('lot', l.t$cad1), jsonb_build_object('lot', $9), $10)))
    order by c.pn, c.uprn
$$;

create or replace function sqm_sp_query_coa_laminate(item text = '', coano text = '', vdor text = '',
    mafr text = '', vendorpn text = '', location text = '', deliverydate text = '', lotno text = '',
    isexact boolean = false) returns setof coa_list language sql stable as $$
    select * from sqm_coa_list('laminate', $1, $2, $3, $4, $5, $6, $7, $8, $9)
$$;
create or replace function sqm_sp_query_coa_perperg(item text = '', coano text = '', vdor text = '',
    mafr text = '', vendorpn text = '', location text = '', deliverydate text = '', lotno text = '',
    isexact boolean = false) returns setof coa_list language sql stable as $$
    select * from sqm_coa_list('prepreg', $1, $2, $3, $4, $5, $6, $7, $8, $9)
$$;

-- The forms' header of one certificate.
create or replace function sqm_sp_query_coa_info(item text = '', vers text = '', uprn text = '')
returns table ("#STVD" text, "#STSO" text, "#STDN" text, "#STDT" text, "#STDS" text, "#STPO" text,
    "#STLO" text, "#VC" text, "#STPD" text, "#VG" text) language sql stable as $$
    select manufacturer, coano, vendorpn, deliverydate, description, pono, location, copperfoil,
        manufacturedate, glassfabric
    from coa where pn = $1 and version = $2 and uprn = $3
$$;

-- The specification values of a version.
create or replace function sqm_sp_query_coa_valu(vers text = '') returns setof coa_spec
language sql stable as $$
    select * from coa_spec where version = $1
$$;

-- Test results of batch 1, 2, 3 of a certificate (any version when vers is empty).
create or replace function sqm_sp_query_coa_testing_result_value1(item text = '', uprn text = '',
    vers text = '') returns setof coa_result language sql stable as $$
    select * from coa_result where pn = $1 and uprn = $2 and ($3 = '' or version = $3) and batch = 1
$$;
create or replace function sqm_sp_query_coa_testing_result_value2(item text = '', uprn text = '',
    vers text = '') returns setof coa_result language sql stable as $$
    select * from coa_result where pn = $1 and uprn = $2 and ($3 = '' or version = $3) and batch = 2
$$;
create or replace function sqm_sp_query_coa_testing_result_value3(item text = '', uprn text = '',
    vers text = '') returns setof coa_result language sql stable as $$
    select * from coa_result where pn = $1 and uprn = $2 and ($3 = '' or version = $3) and batch = 3
$$;

-- The distinct values of column field of the certificates of a type that contain keyword.
create or replace function sqm_sp_query_coa_item(type text = '', field text = '', keyword text = '')
returns table (value text) language plpgsql stable as $$
begin
    return query execute format('select distinct %I::text from coa_list where type = $1'
        || ' and strpos(lower(%I::text), lower($2)) > 0 order by 1', field, field) using type, keyword;
end
$$;
