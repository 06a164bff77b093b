-- AIS database (PostgreSQL): one table per search page, named like the page's "<table>_field"
-- setting, and one function per procedure name the site calls.

-- True when every non-empty filter in f matches the same key of row r: equal when exact, else
-- contained, ignoring case. A plant flag filter "Y" therefore keeps rows with Y there.
create or replace function ais_match(r jsonb, f jsonb, exact boolean) returns boolean
language sql immutable as $$
    select coalesce(bool_and(case when exact then coalesce(r->>key, '') = value
                                  else strpos(lower(coalesce(r->>key, '')), lower(value)) > 0 end), true)
    from jsonb_each_text(f) where value <> ''
$$;

create table if not exists laminate (item text, dsca text, vdor text, mafr text, vdpn text, dctk text,
    cons text, dfil text, dwar text, wlog text, czbc text, hal3 text, cutk text, cutr text, loca text,
    csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_laminate_3(item text = '', vdor text = '', vdpn text = '', dwar text = '',
    cons text = '', dctk text = '', dfil text = '', wlog text = '', czbc text = '', hal3 text = '',
    cutk text = '', cutr text = '', mafr text = '', loca text = '', mafa text = '', csig text = '',
    iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof laminate language sql stable as $$
    select * from laminate t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdor', $2,
        'vdpn', $3, 'dwar', $4, 'cons', $5, 'dctk', $6, 'dfil', $7, 'wlog', $8, 'czbc', $9, 'hal3', $10,
        'cutk', $11, 'cutr', $12, 'mafr', $13, 'loca', $14, 'mafa', $15, 'csig', $16, 'iub1', $17,
        'iub3', $18, 'iub4', $19, 'iub5', $20, 'iu2f', $21, 'dsca', $22), $23)
$$;


create table if not exists prepreg (item text, dsca text, vdor text, mafr text, vdpn text, atyp text,
    rcpc text, lsdr text, dfil text, dwar text, hal3 text, loca text, csig text, mafa text, iub1 text,
    iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_prepreg_3(item text = '', vdor text = '', vdpn text = '', dwar text = '',
    atyp text = '', dfil text = '', rcpc text = '', lsdr text = '', hal3 text = '', mafr text = '',
    loca text = '', csig text = '', mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '',
    iub5 text = '', iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof prepreg language sql stable as $$
    select * from prepreg t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdor', $2,
        'vdpn', $3, 'dwar', $4, 'atyp', $5, 'dfil', $6, 'rcpc', $7, 'lsdr', $8, 'hal3', $9, 'mafr', $10,
        'loca', $11, 'csig', $12, 'mafa', $13, 'iub1', $14, 'iub3', $15, 'iub4', $16, 'iub5', $17,
        'iu2f', $18, 'dsca', $19), $20)
$$;

create table if not exists rcc (item text, dsca text, vdor text, mafr text, vdpn text, dlen text,
    dwid text, plyu text, hal3 text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text,
    iub5 text, iu2f text);
create or replace function ais_rcc_3(item text = '', vdor text = '', vdpn text = '', dlen text = '',
    dwid text = '', hal3 text = '', plyu text = '', mafr text = '', loca text = '', csig text = '',
    mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '',
    dsca text = '', isexact boolean = false) returns setof rcc language sql stable as $$
    select * from rcc t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdor', $2,
        'vdpn', $3, 'dlen', $4, 'dwid', $5, 'hal3', $6, 'plyu', $7, 'mafr', $8, 'loca', $9, 'csig', $10,
        'mafa', $11, 'iub1', $12, 'iub3', $13, 'iub4', $14, 'iub5', $15, 'iu2f', $16, 'dsca', $17), $18)
$$;

create table if not exists adhesive (item text, dsca text, vdor text, mafr text, vdpn text, dthi text,
    dmmd text, dmtd text, hal3 text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text,
    iub5 text, iu2f text);
create or replace function ais_adhesive_2(item text = '', mafr text = '', mafa text = '', vdpn text = '',
    dthi text = '', dmtd text = '', dmmd text = '', hal3 text = '', vdor text = '', loca text = '',
    csig text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '',
    dsca text = '', isexact boolean = false) returns setof adhesive language sql stable as $$
    select * from adhesive t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'mafr', $2,
        'mafa', $3, 'vdpn', $4, 'dthi', $5, 'dmtd', $6, 'dmmd', $7, 'hal3', $8, 'vdor', $9, 'loca', $10,
        'csig', $11, 'iub1', $12, 'iub3', $13, 'iub4', $14, 'iub5', $15, 'iu2f', $16, 'dsca', $17), $18)
$$;

create table if not exists board (item text, dsca text, mats text, vdor text, mafr text, dthi text,
    dlen text, dwid text, itgp text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text,
    iub5 text, iu2f text);
create or replace function ais_board_2(item text = '', mats text = '', vdor text = '', dthi text = '',
    dlen text = '', dwid text = '', mafr text = '', loca text = '', csig text = '', itgp text = '',
    mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '',
    dsca text = '', isexact boolean = false) returns setof board language sql stable as $$
    select * from board t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'mats', $2,
        'vdor', $3, 'dthi', $4, 'dlen', $5, 'dwid', $6, 'mafr', $7, 'loca', $8, 'csig', $9, 'itgp', $10,
        'mafa', $11, 'iub1', $12, 'iub3', $13, 'iub4', $14, 'iub5', $15, 'iu2f', $16, 'dsca', $17), $18)
$$;

create table if not exists chemical (item text, dsca text, vdor text, mafr text, hade text, itgp text,
    loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_chemical_2(item text = '', vdor text = '', hade text = '', mafr text = '',
    loca text = '', csig text = '', itgp text = '', mafa text = '', iub1 text = '', iub3 text = '',
    iub4 text = '', iub5 text = '', iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof chemical language sql stable as $$
    select * from chemical t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdor', $2,
        'hade', $3, 'mafr', $4, 'loca', $5, 'csig', $6, 'itgp', $7, 'mafa', $8, 'iub1', $9, 'iub3', $10,
        'iub4', $11, 'iub5', $12, 'iu2f', $13, 'dsca', $14), $15)
$$;

create table if not exists coin (item text, dsca text, vdor text, mafr text, loca text, csig text,
    mafa text, iub1 text, iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_coin_2(item text = '', vdor text = '', mafr text = '', loca text = '',
    mafa text = '', csig text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '',
    iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof coin language sql stable as $$
    select * from coin t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdor', $2,
        'mafr', $3, 'loca', $4, 'mafa', $5, 'csig', $6, 'iub1', $7, 'iub3', $8, 'iub4', $9, 'iub5', $10,
        'iu2f', $11, 'dsca', $12), $13)
$$;

create table if not exists copperFoil (item text, dsca text, vdor text, mafr text, vdpn text, oztk text,
    dlen text, dwid text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text,
    iu2f text);
create or replace function ais_copperfoil_2(item text = '', oztk text = '', vdor text = '',
    dlen text = '', dwid text = '', mafr text = '', loca text = '', csig text = '', mafa text = '',
    iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '', dsca text = '',
    vdpn text = '', isexact boolean = false) returns setof copperFoil language sql stable as $$
    select * from copperFoil t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'oztk', $2,
        'vdor', $3, 'dlen', $4, 'dwid', $5, 'mafr', $6, 'loca', $7, 'csig', $8, 'mafa', $9, 'iub1', $10,
        'iub3', $11, 'iub4', $12, 'iub5', $13, 'iu2f', $14, 'dsca', $15, 'vdpn', $16), $17)
$$;

create table if not exists coverLay (item text, dsca text, vdor text, mafr text, vdpn text, dthi text,
    dmmd text, dmtd text, hal3 text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text,
    iub5 text, iu2f text);
create or replace function ais_converlay_2(item text = '', vdor text = '', mafr text = '',
    loca text = '', csig text = '', dthi text = '', vdpn text = '', dmmd text = '', dmtd text = '',
    hal3 text = '', mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '',
    iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof coverLay language sql stable as $$
    select * from coverLay t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdor', $2,
        'mafr', $3, 'loca', $4, 'csig', $5, 'dthi', $6, 'vdpn', $7, 'dmmd', $8, 'dmtd', $9, 'hal3', $10,
        'mafa', $11, 'iub1', $12, 'iub3', $13, 'iub4', $14, 'iub5', $15, 'iu2f', $16, 'dsca', $17), $18)
$$;

create table if not exists dryFilm (item text, dsca text, vdor text, mafr text, vdpn text, dthi text,
    dlen text, dwid text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text,
    iu2f text);
create or replace function ais_dryfilm_2(item text = '', vdpn text = '', vdor text = '', dthi text = '',
    dlen text = '', dwid text = '', mafr text = '', loca text = '', csig text = '', mafa text = '',
    iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof dryFilm language sql stable as $$
    select * from dryFilm t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdpn', $2,
        'vdor', $3, 'dthi', $4, 'dlen', $5, 'dwid', $6, 'mafr', $7, 'loca', $8, 'csig', $9, 'mafa', $10,
        'iub1', $11, 'iub3', $12, 'iub4', $13, 'iub5', $14, 'iu2f', $15, 'dsca', $16), $17)
$$;

create table if not exists fccl (item text, dsca text, vdor text, mafr text, vdpn text, plyu text,
    hal3 text, dmmd text, dmtd text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text,
    iub5 text, iu2f text);
create or replace function ais_fccl_2(item text = '', vdor text = '', mafr text = '', loca text = '',
    csig text = '', plyu text = '', vdpn text = '', hal3 text = '', dmtd text = '', dmmd text = '',
    mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '',
    dsca text = '', isexact boolean = false) returns setof fccl language sql stable as $$
    select * from fccl t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'vdor', $2,
        'mafr', $3, 'loca', $4, 'csig', $5, 'plyu', $6, 'vdpn', $7, 'hal3', $8, 'dmtd', $9, 'dmmd', $10,
        'mafa', $11, 'iub1', $12, 'iub3', $13, 'iub4', $14, 'iub5', $15, 'iu2f', $16, 'dsca', $17), $18)
$$;

create table if not exists databank_laminate (vendor text, manufacturer text, vendorPN text,
    coreThickness text, construction text, hf text, location text);
create or replace function databank_laminate_2(vendor text = '', manufacturer text = '',
    vendorPN text = '', coreThickness text = '', construction text = '', hf text = '',
    location text = '',
    isExact boolean = false) returns setof databank_laminate language sql stable as $$
    select * from databank_laminate t where ais_match(to_jsonb(t), jsonb_build_object('vendor', $1,
        'manufacturer', $2, 'vendorpn', $3, 'corethickness', $4, 'construction', $5, 'hf', $6,
        'location', $7), $8)
$$;

create table if not exists databank_prepreg (vendor text, manufacturer text, vendorPN text, rc text,
    type text, hf text, location text);
create or replace function databank_prepreg_2(vendor text = '', manufacturer text = '',
    vendorPN text = '', rc text = '', type text = '', hf text = '', location text = '',
    isExact boolean = false) returns setof databank_prepreg language sql stable as $$
    select * from databank_prepreg t where ais_match(to_jsonb(t), jsonb_build_object('vendor', $1,
        'manufacturer', $2, 'vendorpn', $3, 'rc', $4, 'type', $5, 'hf', $6, 'location', $7), $8)
$$;

create table if not exists databank_rcc (vendor text, manufacturer text, vendorPN text, plyup text,
    hf text, location text);
create or replace function databank_rcc_2(vendor text = '', manufacturer text = '',
    vendorPN text = '', plyup text = '', hf text = '', location text = '',
    isExact boolean = false) returns setof databank_rcc language sql stable as $$
    select * from databank_rcc t where ais_match(to_jsonb(t), jsonb_build_object('vendor', $1,
        'manufacturer', $2, 'vendorpn', $3, 'plyup', $4, 'hf', $5, 'location', $6), $7)
$$;

create table if not exists iqc_ccl (vendor text, manufacturer text, copperTreatment text,
    location text);
create or replace function iqc_ccl_2(vendor text = '', manufacturer text = '',
    copperTreatment text = '', location text = '',
    isExact boolean = false) returns setof iqc_ccl language sql stable as $$
    select * from iqc_ccl t where ais_match(to_jsonb(t), jsonb_build_object('vendor', $1,
        'manufacturer', $2, 'coppertreatment', $3, 'location', $4), $5)
$$;

create table if not exists iqc_prepreg (vendor text, manufacturer text, vendorPN text, rc text,
    type text, location text);
create or replace function iqc_prepreg_2(vendor text = '', manufacturer text = '',
    vendorPN text = '', rc text = '', type text = '', location text = '',
    isExact boolean = false) returns setof iqc_prepreg language sql stable as $$
    select * from iqc_prepreg t where ais_match(to_jsonb(t), jsonb_build_object('vendor', $1,
        'manufacturer', $2, 'vendorpn', $3, 'rc', $4, 'type', $5, 'location', $6), $7)
$$;

-- The last five columns are shown for reference only (the page's remark says so); not filters.
create table if not exists iqc_rcc (vendor text, manufacturer text, vendorPN text, plyup text,
    location text, cfAreaWeight text, cfTensileStrength text, cfElongation text, vc text,
    cfPeelStrength text);
create or replace function iqc_rcc_2(vendor text = '', manufacturer text = '', vendorPN text = '',
    plyup text = '', location text = '',
    isExact boolean = false) returns setof iqc_rcc language sql stable as $$
    select * from iqc_rcc t where ais_match(to_jsonb(t), jsonb_build_object('vendor', $1,
        'manufacturer', $2, 'vendorpn', $3, 'plyup', $4, 'location', $5), $6)
$$;

create table if not exists iqc_drillbit (vendor text, manufacturer text, vendorPN text,
    diameter text, location text);
create or replace function iqc_drillbit_2(vendor text = '', manufacturer text = '',
    vendorPN text = '', diameter text = '', location text = '',
    isExact boolean = false) returns setof iqc_drillbit language sql stable as $$
    select * from iqc_drillbit t where ais_match(to_jsonb(t), jsonb_build_object('vendor', $1,
        'manufacturer', $2, 'vendorpn', $3, 'diameter', $4, 'location', $5), $6)
$$;


create table if not exists general (item text, dsca text, vdor text, mafr text, hal3 text,
    itgp text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text,
    iu2f text);
create or replace function ais_general_2(item text = '', vdor text = '', mafr text = '',
    loca text = '', csig text = '', hal3 text = '', itgp text = '', mafa text = '', iub1 text = '',
    iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof general language sql stable as $$
    select * from general t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'vdor', $2, 'mafr', $3, 'loca', $4, 'csig', $5, 'hal3', $6, 'itgp', $7, 'mafa', $8,
        'iub1', $9, 'iub3', $10, 'iub4', $11, 'iub5', $12, 'iu2f', $13, 'dsca', $14), $15)
$$;

create table if not exists metal (item text, dsca text, vdor text, mafr text, loca text,
    csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_metal_2(item text = '', vdor text = '', mafr text = '',
    loca text = '', mafa text = '', csig text = '', iub1 text = '', iub3 text = '', iub4 text = '',
    iub5 text = '', iu2f text = '', dsca text = '', isexact boolean = false) returns setof metal
    language sql stable as $$
    select * from metal t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'vdor', $2, 'mafr', $3, 'loca', $4, 'mafa', $5, 'csig', $6, 'iub1', $7, 'iub3', $8,
        'iub4', $9, 'iub5', $10, 'iu2f', $11, 'dsca', $12), $13)
$$;

create table if not exists noninventory (item text, dsca text, vdor text, mafr text, mats text,
    loca text, csig text);
create or replace function ais_inventory_2(item text = '', vdor text = '', mafr text = '',
    mats text = '', loca text = '', csig text = '', dsca text = '', isexact boolean = false) returns
    setof noninventory language sql stable as $$
    select * from noninventory t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'vdor', $2, 'mafr', $3, 'mats', $4, 'loca', $5, 'csig', $6, 'dsca', $7), $8)
$$;

create table if not exists packing (item text, dsca text, vdor text, mafr text, loca text,
    csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_packing_2(item text = '', vdor text = '', mafr text = '',
    loca text = '', csig text = '', mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '',
    iub5 text = '', iu2f text = '', dsca text = '', isexact boolean = false) returns setof packing
    language sql stable as $$
    select * from packing t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'vdor', $2, 'mafr', $3, 'loca', $4, 'csig', $5, 'mafa', $6, 'iub1', $7, 'iub3', $8,
        'iub4', $9, 'iub5', $10, 'iu2f', $11, 'dsca', $12), $13)
$$;

create table if not exists pcba_packing (item text, dsca text, vdor text, mafr text, loca text,
    csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_pcba_packing_2(item text = '', vdor text = '', mafr text = '',
    loca text = '', csig text = '', mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '',
    iub5 text = '', iu2f text = '', dsca text = '', isexact boolean = false) returns setof
    pcba_packing language sql stable as $$
    select * from pcba_packing t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'vdor', $2, 'mafr', $3, 'loca', $4, 'csig', $5, 'mafa', $6, 'iub1', $7, 'iub3', $8,
        'iub4', $9, 'iub5', $10, 'iu2f', $11, 'dsca', $12), $13)
$$;

create table if not exists productionconsumables (item text, dsca text, matg text, catg text,
    satg text, satc text, size text, colr text, brnd text, mdel text, accd text, acde text,
    csig text);
create or replace function ais_productionconsumables_2(item text = '', dsca text = '',
    matg text = '', catg text = '', satg text = '', satc text = '', size text = '', colr text = '',
    brnd text = '', mdel text = '', accd text = '', acde text = '', csig text = '',
    isexact boolean = false) returns setof productionconsumables language sql stable as $$
    select * from productionconsumables t where ais_match(to_jsonb(t),
        jsonb_build_object('item', $1, 'dsca', $2, 'matg', $3, 'catg', $4, 'satg', $5, 'satc', $6,
        'size', $7, 'colr', $8, 'brnd', $9, 'mdel', $10, 'accd', $11, 'acde', $12, 'csig', $13),
        $14)
$$;

create table if not exists shieldingfilm (item text, dsca text, vdpn text, adth text, dmtd text,
    dmlg text, hal3 text, vdor text, mafr text, loca text, csig text, mafa text, iub1 text,
    iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_sheildling_2(item text = '', vdpn text = '', adth text = '',
    dmtd text = '', dmlg text = '', hal3 text = '', vdor text = '', loca text = '', mafr text = '',
    csig text = '', mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '',
    iu2f text = '', dsca text = '', isexact boolean = false) returns setof shieldingfilm language
    sql stable as $$
    select * from shieldingfilm t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'vdpn', $2, 'adth', $3, 'dmtd', $4, 'dmlg', $5, 'hal3', $6, 'vdor', $7, 'loca', $8,
        'mafr', $9, 'csig', $10, 'mafa', $11, 'iub1', $12, 'iub3', $13, 'iub4', $14, 'iub5', $15,
        'iu2f', $16, 'dsca', $17), $18)
$$;

create table if not exists smd (item text, dsca text, mats text, catg text, cuno text,
    cupn text, mafr text, mapn text, stat text, pkst text, scrp text, csig text, iu2f text);
create or replace function ais_smd_2(item text = '', mats text = '', catg text = '',
    cuno text = '', cupn text = '', mafr text = '', mapn text = '', stat text = '', pkst text = '',
    scrp text = '', csig text = '', iu2f text = '', dsca text = '', isexact boolean = false) returns
    setof smd language sql stable as $$
    select * from smd t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'mats', $2,
        'catg', $3, 'cuno', $4, 'cupn', $5, 'mafr', $6, 'mapn', $7, 'stat', $8, 'pkst', $9,
        'scrp', $10, 'csig', $11, 'iu2f', $12, 'dsca', $13), $14)
$$;

create table if not exists smcm (item text, dsca text, mats text, vdor text, vdpn text,
    mafr text, loca text, csig text, mafa text, iub1 text, iub3 text, iub4 text, iub5 text,
    iu2f text);
create or replace function ais_smcm_2(item text = '', mats text = '', vdor text = '',
    vdpn text = '', mafr text = '', loca text = '', csig text = '', mafa text = '', iub1 text = '',
    iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '', dsca text = '',
    isexact boolean = false) returns setof smcm language sql stable as $$
    select * from smcm t where ais_match(to_jsonb(t), jsonb_build_object('item', $1, 'mats', $2,
        'vdor', $3, 'vdpn', $4, 'mafr', $5, 'loca', $6, 'csig', $7, 'mafa', $8, 'iub1', $9,
        'iub3', $10, 'iub4', $11, 'iub5', $12, 'iu2f', $13, 'dsca', $14), $15)
$$;

create table if not exists stiffener (item text, dsca text, vdpn text, adth text, dmtd text,
    dmlg text, hal3 text, vdor text, mafr text, loca text, csig text, mafa text, iub1 text,
    iub3 text, iub4 text, iub5 text, iu2f text);
create or replace function ais_stiffener_2(item text = '', vdpn text = '', adth text = '',
    dmtd text = '', dmlg text = '', hal3 text = '', vdor text = '', loca text = '', mafr text = '',
    csig text = '', mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '',
    iu2f text = '', dsca text = '', isexact boolean = false) returns setof stiffener language sql
    stable as $$
    select * from stiffener t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'vdpn', $2, 'adth', $3, 'dmtd', $4, 'dmlg', $5, 'hal3', $6, 'vdor', $7, 'loca', $8,
        'mafr', $9, 'csig', $10, 'mafa', $11, 'iub1', $12, 'iub3', $13, 'iub4', $14, 'iub5', $15,
        'iu2f', $16, 'dsca', $17), $18)
$$;

create table if not exists tools (item text, dsca text, mats text, vdor text, vdpn text,
    dfln text, ddia text, mafr text, loca text, csig text, mafa text, iub1 text, iub3 text,
    iub4 text, iub5 text, iu2f text);
create or replace function ais_tools_2(item text = '', mats text = '', vdor text = '',
    vdpn text = '', dfln text = '', ddia text = '', mafr text = '', loca text = '', csig text = '',
    mafa text = '', iub1 text = '', iub3 text = '', iub4 text = '', iub5 text = '', iu2f text = '',
    dsca text = '', isexact boolean = false) returns setof tools language sql stable as $$
    select * from tools t where ais_match(to_jsonb(t), jsonb_build_object('item', $1,
        'mats', $2, 'vdor', $3, 'vdpn', $4, 'dfln', $5, 'ddia', $6, 'mafr', $7, 'loca', $8,
        'csig', $9, 'mafa', $10, 'iub1', $11, 'iub3', $12, 'iub4', $13, 'iub5', $14, 'iu2f', $15,
        'dsca', $16), $17)
$$;

-- Lookup services (filtering.asmx, rentaTo/filtering.asmx): the distinct values of column
-- objectField of AIS table typeOfMaterial, all of them or those containing keyword (any case).
-- Names are lower-cased, as SQL Server would match them whatever their case.
create or replace function sp_ais_getselectitems(typeofmaterial text = '', objectfield text = '',
    keyword text = '') returns table (value text) language plpgsql stable as $$
begin
    return query execute format('select distinct %I::text from %I where strpos(lower(%I::text), lower($1)) > 0'
        || ' order by 1', lower(objectfield), lower(typeofmaterial), lower(objectfield)) using keyword;
end
$$;
create or replace function sp_ais_getallselect(typeofmaterial text = '', objectfield text = '')
returns table (value text) language plpgsql stable as $$
begin
    return query execute format('select distinct %I::text from %I where %I is not null order by 1',
        lower(objectfield), lower(typeofmaterial), lower(objectfield));
end
$$;
