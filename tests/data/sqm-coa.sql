-- CoA tests: two laminate certificates (the first with two lots, one of them in two rows) and two
-- prepreg ones (one vendor holds < and " for the lookup service), with specification and batch results.
-- A description holds markup, a UPRN a quote and a batch value has no ^, as suppliers may enter them.
truncate coa, tfspur019180, coa_spec, coa_result;
insert into coa values
    ('laminate', 'L-100', 'V1', 'R1', 'Acme', 'C-1', 'MakerA', 'VP-1', 'SZ', '2024-01-05', 'FR4 <b>core</b>', 'PO-1', 'CuCo', '2023-12-20', 'GlassCo'),
    ('laminate', 'L-200', 'V1', 'R''2', 'Best', 'C-2', 'MakerB', 'VP-2', 'HK', '2024-02-05', 'FR4 core', 'PO-2', '', '', ''),
    ('prepreg', 'P-100', 'V2', 'R3', 'Acme', 'C-3', 'MakerP', 'VP-3', 'SZ', '2024-03-05', '1080 <i>RC68</i>', 'PO-3', '', '2024-02-20', 'GlassP'),
    ('prepreg', 'P-200', 'V2', 'R4', 'Q<"R">', 'C-4', 'MakerQ', 'VP-4', 'HK', '2024-04-05', '', '', '', '', '');
insert into tfspur019180 values ('L-100', 'R1', '2', '#STLT!', 'LOT-A', '100'), ('L-100', 'R1', '2', '#STLT!', 'LOT-A', '20'),
    ('L-100', 'R1', '2', '#STLT!', 'LOT-B', '30'), ('P-100', 'R3', '2', '#STLT!', 'LOT-P', '7');
insert into coa_spec (version, "#TG", "#VR1", "#FS", "#SI", "#DI") values ('V1', '>=170', '1x10^6', 'NA', '', ''),
    ('V2', '', '', '', 'no defects', '1080');
insert into coa_result (pn, uprn, version, batch, "#TG", "#VR1", "#FS", "#RC", "#GT") values
    ('L-100', 'R1', 'V1', 1, '175', '3x10^8', 'NA', '', ''), ('L-100', 'R1', 'V1', 2, '176', '', '95', '', ''),
    ('P-100', 'R3', 'V2', 1, '', '', '', '68', '120'), ('P-100', 'R3', 'V2', 3, '', '', '', '69', '125');
