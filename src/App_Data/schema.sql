-- The site's tables and its two employers; loading it again keeps the data.
CREATE TABLE IF NOT EXISTS employers (
    Id_Emp int PRIMARY KEY,
    CompanyName text NOT NULL UNIQUE,
    CompanyAddress text,
    CompanyCounty text,
    CompanyEmail text,
    CompanyPhone text
);

CREATE TABLE IF NOT EXISTS adverts (
    AdvertID serial PRIMARY KEY,
    Id_Emp int NOT NULL REFERENCES employers,
    Location text NOT NULL,
    Category text,
    Message text NOT NULL,
    PublicationDate timestamp NOT NULL,
    WorkingDate timestamp NOT NULL
);

INSERT INTO employers VALUES
    (1, 'Peperoni', '12, Example Street,Dublin 9', 'Dublin', 'contact@peperoni.example', '0800000001'),
    (2, 'Brightway', '34, Sample Road,Dublin 6', 'Dublin', 'contact@brightway.example', '0800000002')
ON CONFLICT DO NOTHING;
