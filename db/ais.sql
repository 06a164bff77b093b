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
