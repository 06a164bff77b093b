truncate laminate;
insert into laminate (item, dsca, vdor, mafr, iub1)
select 'L' || lpad(i::text, 2, '0'), 'Laminate ' || i,
       case when i <= 3 then 'Isola' when i = 4 then 'Isola Asia' else 'Nanya' end,
       'Maker', case when i in (2, 4) then 'Y' else 'N' end
from generate_series(1, 25) i;
